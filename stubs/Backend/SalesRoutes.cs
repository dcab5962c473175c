// Stand-in for the product's REST server (not in the first commit): the special routes of the
// sales pages and forms (customer orders and their invoice, transport orders, sales contracts,
// price conditions, promotions, transport tariffs), each computed from the stores. The sends and
// warnings the server would mail are recorded in the Impressions store and answered done.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Backend
{
    public static partial class Program
    {
        /// <summary>
        /// Fields of an order line (Detail_Commande_Client) that an invoice line
        /// (Detail_Facture_Client) does not share.
        /// </summary>
        private static readonly string[] OrderLineOnlyFields = { Store.IdName, "Detail_Contrat_Vente", "Preparateur", "Contrat_Vente", "Bulletin_Analyse", "Rupture", "RetourEnDateOk", "Detail_Commande_Client_EDI" };

        /// <summary>
        /// Fields of an order (Commande_Client) an invoice (Facture_Client) takes over.
        /// </summary>
        private static readonly string[] OrderToInvoiceFields = { "Client", "Devise", "Adresse_Facturation", "Total", "Total_TVA", "Total_TTC", "Total_Poid_Brut", "Total_Poid_Net" };

        private static void MapSalesRoutes(RouteGroupBuilder api, Stores stores)
        {
            // Commande_ClientDataStoreCloud.GenerateFactureAsync (the orders page's invoice and
            // proforma): a Facture_Client of the order's client dated today, with the order's
            // amounts, and one Detail_Facture_Client per order line (the line's own fields, linked
            // to the order and its line); answers the stored invoice. A null user leaves the
            // route's last segment empty.
            api.MapGet("/Commande_Clients/GenererFactureClient/{id:long}/{proforma:bool}/{user?}", (long id, bool proforma, string user) =>
            {
                var commande = stores.Get("Commande_Clients").Find(id);
                if (commande == null)
                    return NotFound("Commande_Clients", id);
                var facture = new JsonObject { ["Date_Facture"] = DateTime.Today, ["Proforma"] = proforma, ["Date_Saisie"] = DateTime.Now };
                foreach (var field in OrderToInvoiceFields)
                    facture[field] = commande[field]?.DeepClone();
                if (long.TryParse(user, out var salarie))
                    facture["Salarie_Saisie"] = salarie;
                var factureId = stores.Get("Facture_Clients").Add(facture);
                // The invoice references its own identifier, as the order does (Commande_Client.Commande).
                facture["Facture"] = factureId;
                stores.Get("Facture_Clients").Put(factureId, facture);
                foreach (var ligne in stores.Get("Detail_Commande_Clients").Where(l => Store.LongOf(l, "Commande_Client") == id))
                {
                    var detail = new JsonObject(ligne.Where(p => !OrderLineOnlyFields.Contains(p.Key)).Select(p => KeyValuePair.Create(p.Key, p.Value?.DeepClone())));
                    detail["Detail_Commande_Client"] = Store.IdOf(ligne);
                    detail["Facture_Client"] = factureId;
                    stores.Get("Detail_Facture_Clients").Add(detail);
                }
                return JsonText(stores.Get("Facture_Clients").Find(factureId));
            });

            // Commande_ClientDataStoreCloud.TestNumeroDispoAsync (renumbering an order): free when no
            // stored order has that number.
            api.MapGet("/Commande_Clients/TestNumeroDispo/{numero}", (string numero) =>
                Results.Json(!stores.Get("Commande_Clients").Where(c => Text(c["Numero"]) == numero).Any()));

            // Commande_ClientDataStoreCloud.TestDoublonRefClientAsync (the order form's alert): true
            // when another order of the client has that client reference. The reference comes
            // UrlEncoded with its "/" sent as "%slash%" (a space as "+").
            api.MapGet("/Commande_Clients/TestDoublonRefClient/{client:long}/{reference}/{id:long}", (long client, string reference, long id) =>
            {
                reference = reference.Replace("%slash%", "/").Replace("+", " ");
                return Results.Json(stores.Get("Commande_Clients").Where(c => Store.LongOf(c, "Client") == client
                    && Store.IdOf(c) != id && Text(c["Numero_Client"]) == reference).Any());
            });

            // Commande_ClientDataStoreCloud.Get_Commandes_of_Same_LivraisonAsync (a new transport
            // order): the orders not cancelled delivered that day at that address from that depot,
            // but those listed ("12,15").
            api.MapGet("/Commande_Clients/Get_Commandes_of_Same_Livraison/{date}/{adresse:long}/{depot:long}/{commandes}",
                (string date, long adresse, long depot, string commandes) =>
                {
                    var day = Day(date);
                    var listed = commandes.Split(',').Select(c => long.TryParse(c, out var n) ? n : 0).ToHashSet();
                    return JsonText(new JsonArray(stores.Get("Commande_Clients").Where(c => !Holds(c, "Annule", "true")
                        && DateOf(c, "Date_Livraison")?.Date == day && Store.LongOf(c, "Adresse_Livraison") == adresse
                        && Store.LongOf(c, "Depot") == depot && !listed.Contains(Store.IdOf(c))).ToArray<JsonNode>()));
                });

            // Commande_ClientDataStoreCloud.Get_Commande_A_PreparerAsync (the preparation's order
            // choice): the orders not cancelled leaving that day whose truck has not left.
            api.MapGet("/Commande_Clients/Get_Commande_A_Preparer/{date}", (string date) =>
                JsonText(new JsonArray(stores.Get("Commande_Clients").Where(c => !Holds(c, "Annule", "true")
                    && !Holds(c, "Parti_Camion", "true") && DateOf(c, "Date_Depart")?.Date == Day(date)).ToArray<JsonNode>())));

            // Commande_ClientDataStoreCloud.GetCalendrierAsync (the preparations calendar): the orders
            // not cancelled of the depot as Calendrier_Preparation rows (order, client's name, number,
            // departure, depot's name).
            api.MapGet("/Commande_Clients/Calendrier/{depot:long}", (long depot) =>
                JsonText(new JsonArray(stores.Get("Commande_Clients").Where(c => !Holds(c, "Annule", "true") && Store.LongOf(c, "Depot") == depot)
                    .Select(c => (JsonNode)new JsonObject
                    {
                        ["idCommande"] = Store.IdOf(c),
                        ["Client"] = Text(stores.Get("Clients").Find(Store.LongOf(c, "Client") ?? 0)?["Raison_Sociale"]),
                        ["Numero"] = c["Numero"]?.DeepClone(),
                        ["Date_Depart"] = c["Date_Depart"]?.DeepClone(),
                        ["MappedInformation_Depot"] = Text(stores.Get("Depots").Find(depot)?["Libelle"]),
                    }).ToArray())));

            // Commande_ClientDataStoreCloud's sends (the order, its delivery note, its invoice, to the
            // client) and warnings (quality, shortage, stock, sales administration, floor pallets, the
            // client told of the order's deletion and why): recorded, answered done. An order sent
            // is Envoye, its delivery note BL_Envoye.
            api.MapGet("/Commande_Clients/SendCommande/{id:long}/{impression:bool}", (long id, bool impression) =>
                SalesRequest(stores, "SendCommande", id, "Envoye", new JsonObject { ["Impression"] = impression }) ?? JsonText(new JsonObject { ["Item1"] = true, ["Item2"] = "" }));
            api.MapGet("/Commande_Clients/SendBLCommande/{id:long}", (long id) => SalesRequest(stores, "SendBLCommande", id, "BL_Envoye") ?? Results.Json(true));
            api.MapGet("/Commande_Clients/WarningClientDelete/{id:long}/{raison}", (long id, string raison) =>
                SalesRequest(stores, "WarningClientDelete", id, null, new JsonObject { ["Raison"] = raison }) ?? Results.Json(true));
            api.MapGet("/Commande_Clients/SendFactureCommande/{id:long}", (long id) => SalesRequest(stores, "SendFactureCommande", id) ?? Results.Json(true));
            api.MapGet("/Commande_Clients/WarningQualite/{id:long}", (long id) => SalesRequest(stores, "WarningQualite", id) ?? Results.Json(true));
            api.MapGet("/Commande_Clients/WarningRupture/{id:long}", (long id) => SalesRequest(stores, "WarningRupture", id) ?? Results.Json(true));
            api.MapGet("/Commande_Clients/WarningStock/{id:long}", (long id) => SalesRequest(stores, "WarningStock", id) ?? Results.Json(true));
            api.MapGet("/Commande_Clients/WarningADV/{id:long}", (long id) => SalesRequest(stores, "WarningADV", id) ?? Results.Json(true));
            api.MapGet("/Commande_Clients/WarningPaletteSol/{id:long}", (long id) => SalesRequest(stores, "WarningPaletteSol", id) ?? Results.Json(true));

            // Facture_ClientDataStoreCloud.GetFacturesImpayeeOfComptePayeurAsync (the order form's
            // unpaid invoices check): the invoices (not proforma) not paid of the clients whose paying account
            // (Compte_Payeur) or own Code is the one given, each with its days past the due date.
            api.MapGet("/Facture_Clients/GetFacturesImpayeeOfComptePayeur/{compte}", (string compte) =>
            {
                var clients = stores.Get("Clients").Where(c => Text(c["Compte_Payeur"]) == compte || Text(c["Code"]) == compte).Select(Store.IdOf).ToHashSet();
                var factures = stores.Get("Facture_Clients").Where(f => !Holds(f, "Paye", "true") && !Holds(f, "Proforma", "true") && clients.Contains(Store.LongOf(f, "Client") ?? 0)).ToList();
                foreach (var facture in factures)
                    facture["Nb_Jours_Retard_Paiement"] = Math.Max(0, (DateTime.Today - (DateOf(facture, "Date_Echeance")?.Date ?? DateTime.Today)).Days);
                return JsonText(new JsonArray(factures.ToArray<JsonNode>()));
            });

            // Limite_Preparation_CadencierDataStoreCloud.GetCadencierAsync (the order form's quota):
            // the rows of the date's weekday (Jour: 1 Monday .. 7 Sunday) booked for the other
            // clients, whose weight and pallets the day's limit keeps for them.
            api.MapGet("/Limite_Preparation_Cadenciers/GetCadencier/{date}/{client:long}", (string date, long client) =>
                JsonText(new JsonArray(stores.Get("Limite_Preparation_Cadenciers").Where(r =>
                    Store.LongOf(r, "Jour") == ((int)Day(date).DayOfWeek + 6) % 7 + 1 && Store.LongOf(r, "Client") != client).ToArray<JsonNode>())));

            // Ordre_TransportDataStoreCloud.Get_Ordre_Transport_WithCommande_ClientAsync: the transport
            // order of the last of its contents (Ordre_Transport_Contenus) that carries the order.
            api.MapGet("/Ordre_Transports/Get_Ordre_Transport_WithCommande_Client/{id:long}", (long id) =>
                One(stores, "Ordre_Transports", Store.LongOf(SalesTransportContenu(stores, id) ?? new JsonObject(), "Ordre_Transport") ?? 0));

            // Ordre_Transport_ContenuDataStoreCloud.GetLastOtcWithCommandeClientAsync: the last
            // content carrying the order (none: 404, the client reads null).
            api.MapGet("/Ordre_Transport_Contenus/GetLastOtcWithCommandeClient/{id:long}", (long id) =>
                SalesTransportContenu(stores, id) is JsonObject contenu ? JsonText(contenu) : NotFound("Ordre_Transport_Contenus", id));

            // Ordre_Transport_ContenuDataStoreCloud.Get_OTC_of_Same_LivraisonAsync: the contents
            // delivered that day at that address, loaded at that depot.
            api.MapGet("/Ordre_Transport_Contenus/Get_OTC_of_Same_Livraison/{date}/{adresse:long}/{depot:long}", (string date, long adresse, long depot) =>
                JsonText(new JsonArray(stores.Get("Ordre_Transport_Contenus").Where(o => DateOf(o, "Date_Livraison")?.Date == Day(date)
                    && Store.LongOf(o, "Adresse_Livraison") == adresse && Store.LongOf(o, "Depot_Chargement") == depot).ToArray<JsonNode>())));

            // Contrat_Vente_ContenuDataStoreCloud.GetViewItemsFromContrat_VenteAsync (the contract
            // form's versions): the contract's lines of that version, stored as Detail_Contrat_Ventes.
            api.MapGet("/Contrat_Vente_Contenus/Contrat_Vente/{id:long}/Version/{version:int}", (long id, int version) =>
                JsonText(new JsonArray(stores.Get("Detail_Contrat_Ventes").Where(d => Store.LongOf(d, "Contrat_Vente") == id
                    && Store.LongOf(d, "Version") == version).ToArray<JsonNode>())));

            // Contrat_Vente_Contenu_IGPDataStoreCloud / _BIODataStoreCloud.GetSpecifiqueAsync: the
            // coefficient row of that IGP code, of that assortment.
            api.MapGet("/Contrat_Vente_Contenu_IGPs/Specifique/{igp}", (string igp) => SalesRow(stores, "Contrat_Vente_Contenu_IGPs", "IGP", igp));
            api.MapGet("/Contrat_Vente_Contenu_BIOs/Specifique/{assortiment}", (string assortiment) =>
                SalesRow(stores, "Contrat_Vente_Contenu_BIOs", "Assortiment", assortiment));

            // Detail_Contrat_VenteDataStoreCloud.GetItemsOfClientGroupeAsync (the contract lines
            // window): the lines of the contracts of the client's group, the clients sharing its
            // group code (Code_Groupement, else its Code) as Code or Code_Groupement.
            api.MapGet("/Detail_Contrat_Ventes/ClientGroupe/{id:long}", (long id) =>
            {
                var client = stores.Get("Clients").Find(id);
                var groupe = Text(client?["Code_Groupement"]) is string g && g != "" ? g : Text(client?["Code"]);
                var clients = stores.Get("Clients").Where(c => Store.IdOf(c) == id
                    || (groupe != null && (Text(c["Code"]) == groupe || Text(c["Code_Groupement"]) == groupe))).Select(Store.IdOf).ToHashSet();
                var contrats = stores.Get("Contrats_Vente").Where(c => clients.Contains(Store.LongOf(c, "Client") ?? 0)).Select(Store.IdOf).ToHashSet();
                return JsonText(new JsonArray(stores.Get("Detail_Contrat_Ventes").Where(d => contrats.Contains(Store.LongOf(d, "Contrat_Vente") ?? 0)).ToArray<JsonNode>()));
            });

            // TrancheDataStoreCloud.GetLastPriceOfTrancheofDetail_MatchingAsync (a generated contract's
            // tranche): the quoted price (Prix_Devis) of the last tranche of that unit count on a
            // contract line of the article for the client; null when there is none.
            api.MapGet("/Tranches/GetLastPriceOfTrancheofDetail_Matching/{article:long}/{client:long}/{nbut:int}", (long article, long client, int nbut) =>
            {
                var contrats = stores.Get("Contrats_Vente").Where(c => Store.LongOf(c, "Client") == client).Select(Store.IdOf).ToHashSet();
                var lignes = stores.Get("Detail_Contrat_Ventes").Where(d => Store.LongOf(d, "Article") == article
                    && contrats.Contains(Store.LongOf(d, "Contrat_Vente") ?? 0)).Select(Store.IdOf).ToHashSet();
                var tranche = stores.Get("Tranches").Where(t => Store.LongOf(t, "Nb_UT") == nbut && lignes.Contains(Store.LongOf(t, "Detail_Contrat_Vente") ?? 0)).LastOrDefault();
                return tranche == null ? Results.Text("null", "application/json") : Results.Json(Number(tranche["Prix_Devis"]));
            });

            // CPVDataStoreCloud.GetCPVWithArticleClientDate, PromoDataStoreCloud.GetPromoWith...Date,
            // Promo_Fournisseur_CascadeDataStoreCloud.GetPromo_Fournisseur_Cascade...Date (a line's
            // price conditions): the records whose dates hold the day and which are joined to the
            // article and to the client or supplier (the join stores CPV_Articles, Promo_Clients ...).
            api.MapGet("/CPVs/GetCPVWithArticleClientDate/Article/{article:long}/Client/{client:long}/Date/{date}", (long article, long client, string date) =>
                SalesConditions(stores, "CPVs", "CPV", article, "Client", client, date));
            api.MapGet("/Promos/GetPromoWithArticleClientDate/Article/{article:long}/Client/{client:long}/Date/{date}", (long article, long client, string date) =>
                SalesConditions(stores, "Promos", "Promo", article, "Client", client, date));
            api.MapGet("/Promos/GetPromoWithArticleFournisseurDate/Article/{article:long}/Fournisseur/{fournisseur:long}/Date/{date}",
                (long article, long fournisseur, string date) => SalesConditions(stores, "Promos", "Promo", article, "Fournisseur", fournisseur, date));
            api.MapGet("/Promo_Fournisseur_Cascades/GetPromo_Fournisseur_CascadeWithArticleFournisseurDate/Article/{article:long}/Fournisseur/{fournisseur:long}/Date/{date}",
                (long article, long fournisseur, string date) => JsonText(new JsonArray(stores.Get("Promo_Fournisseur_Cascades").Where(p =>
                    Store.LongOf(p, "Fournisseur") == fournisseur && Covers(p, Day(date)) && stores.Get("Promo_Fournisseur_Cascade_Articles").Where(a =>
                        Store.LongOf(a, "Promo_Fournisseur_Cascade") == Store.IdOf(p) && Store.LongOf(a, "Article") == article).Any()).ToArray<JsonNode>())));

            // Pays by its two-letter code (PaysDataStoreCloud.GetWithCodeISO2Async): the country
            // whose Code_ISO_3166_2 it is; none: 404 (the client reads null).
            api.MapGet("/Pays/Code_ISO_2/{code}", (string code) => SalesRow(stores, "Pays", "Code_ISO_3166_2", code));

            // Tarif_TransportDataStoreCloud.GetTarif_Transport_ArriveeAsync: the arrivals
            // (Libelle_Arrivee) of the transport tariffs, each once; GetViewItemsValidesAsync: the
            // tariffs whose validity (Date_Validite to Date_Validite_Fin) holds today.
            api.MapGet("/Tarif_Transports/Tarif_Transport_Arrivee", () =>
                JsonText(new JsonArray(stores.Get("Tarif_Transports").Where(t => !string.IsNullOrEmpty(Text(t["Libelle_Arrivee"])))
                    .Select(t => Text(t["Libelle_Arrivee"])).Distinct().OrderBy(a => a).Select(a => (JsonNode)a).ToArray())));
            api.MapGet("/Tarif_Transports/GetViewItemsValides", () =>
                JsonText(new JsonArray(stores.Get("Tarif_Transports").Where(t => DateOf(t, "Date_Validite")?.Date <= DateTime.Today
                    && DateTime.Today <= DateOf(t, "Date_Validite_Fin")?.Date).ToArray<JsonNode>())));

            // Routes whose id comes right after the resource name.
            // ClientDataStoreCloud.GetContrat_VentesForDeleteAsync (the clients page's deletion check)
            // and GetContrat_VentesLightAsync (the EDI orders' contracts): the client's sales contracts
            // in force at the date, the light rows with their status's Valide and No_Commande.
            IEnumerable<JsonObject> ContratsAt(long client, string date) =>
                stores.Get("Contrats_Vente").Where(c => Store.LongOf(c, "Client") == client && Covers(c, Day(date)));
            api.MapGet("/Clients/{client:long}/{date}/Contrat_VentesForDelete", (long client, string date) =>
                JsonText(new JsonArray(ContratsAt(client, date).ToArray<JsonNode>())));
            api.MapGet("/Clients/{client:long}/{date}/Contrat_Ventes/Light", (long client, string date) =>
                JsonText(new JsonArray(ContratsAt(client, date).Select(c =>
                {
                    var statut = stores.Get("Statut_Contrats").Find(Store.LongOf(c, "Statut_Contrat") ?? 0);
                    c["MappedInformation_Valide"] = statut?["Valide"]?.DeepClone();
                    c["MappedInformation_No_Commande"] = statut != null && Holds(statut, "No_Commande", "true");
                    return (JsonNode)c;
                }).ToArray())));

            // Contrat_VenteDataStoreCloud.GetDetails_Contrat_VenteOfLastVersionAsync (a contract's
            // import of another's lines): the lines of its highest version; GetAllCout_Supplementaires /
            // FAFs / TranchesAsync (the contract form): those of all the contract's lines.
            api.MapGet("/Contrats_Vente/{id:long}/Detail_Contrat_Vente/Last_Version", (long id) => LastVersionLines(stores, id));
            foreach (var res in new[] { "Cout_Supplementaires", "FAFs", "Tranches" })
                api.MapGet("/Contrats_Vente/{id:long}/All" + res, (long id) =>
                {
                    var lignes = stores.Get("Detail_Contrat_Ventes").Where(d => Store.LongOf(d, "Contrat_Vente") == id).Select(Store.IdOf).ToHashSet();
                    return JsonText(new JsonArray(stores.Get(res).Where(r => lignes.Contains(Store.LongOf(r, "Detail_Contrat_Vente") ?? 0)).ToArray<JsonNode>()));
                });

            // ClientDataStoreCloud.GetActualGroupe (the preparation's reserved pallets, the RHD
            // contracts): the client's group (Groupe.Entreprise) in force today; none: null.
            api.MapGet("/Clients/{id:long}/Groupe", (long id) =>
                OneOrNull(PrixEnVigueur(stores.Get("Groupes").Where(g => Store.LongOf(g, "Entreprise") == id), DateTime.Today)));

            // The clients page's deletion check: the client's supplier orders delivered to it directly
            // (Client_Direct), its commercial follow-ups (Entreprise) and the analysis bulletins of its
            // orders' lines.
            api.MapGet("/Clients/{id:long}/Commande_Fournisseurs", (long id) => LinkedRecords(stores, "Commande_Fournisseurs", "Client_Direct", id));
            api.MapGet("/Clients/{id:long}/Suivi_Commercials", (long id) => LinkedRecords(stores, "Suivi_Commercials", "Entreprise", id));
            api.MapGet("/Clients/{id:long}/Bulletin_Analyses", (long id) =>
            {
                var commandes = stores.Get("Commande_Clients").Where(c => Store.LongOf(c, "Client") == id).Select(Store.IdOf).ToHashSet();
                var lignes = stores.Get("Detail_Commande_Clients").Where(l => commandes.Contains(Store.LongOf(l, "Commande_Client") ?? 0)).Select(Store.IdOf).ToHashSet();
                return JsonText(new JsonArray(stores.Get("Bulletin_Analyses").Where(b => lignes.Contains(Store.LongOf(b, "Detail_Commande_Client") ?? 0)).ToArray<JsonNode>()));
            });

            // PromoDataStoreCloud.GetClientsAsync: the clients the promotion is joined to (Promo_Clients).
            api.MapGet("/Promos/{id:long}/Clients", (long id) =>
                JsonText(new JsonArray(stores.Get("Promo_Clients").Where(j => Store.LongOf(j, "Promo") == id)
                    .Select(j => stores.Get("Clients").Find(Store.LongOf(j, "Client") ?? 0)).Where(c => c != null).ToArray<JsonNode>())));

            // Lines named by another resource: an invoice's credit note lines (Facture_ClientDataStoreCloud.
            // GetDetails_Avoir_ClientAsync), an order line's invoice lines (Detail_Commande_ClientDataStoreCloud.
            // GetDetail_Facture_ClientAsync), an EDI order's lines (Commande_Client_EDIDataStoreCloud.GetDetailsAsync,
            // their Commande_Client), the transport tariffs of a departure or arrival country
            // (PaysDataStoreCloud.GetPays_Departs/ArriveesAsync) and the contract lines of a tariff as first
            // or second leg (Tarif_TransportDataStoreCloud.GetTarif_Transport_1/2Async).
            api.MapGet("/Facture_Clients/{id:long}/Detais_Avoir_Client", (long id) => LinkedRecords(stores, "Avoir_Contenu_Clients", "Facture_Client", id));
            api.MapGet("/Detail_Commande_Clients/{id:long}/GetDetail_Facture_Client", (long id) => LinkedRecords(stores, "Detail_Facture_Clients", "Detail_Commande_Client", id));
            api.MapGet("/Commande_Client_EDIs/{id:long}/Detail_Commande_Client_EDI", (long id) => LinkedRecords(stores, "Detail_Commande_Client_EDIs", "Commande_Client", id));
            api.MapGet("/Pays/{id:long}/Tarif_Transports/Pays_Departs", (long id) => LinkedRecords(stores, "Tarif_Transports", "Pays_Depart", id));
            api.MapGet("/Pays/{id:long}/Tarif_Transports/Pays_Arrivees", (long id) => LinkedRecords(stores, "Tarif_Transports", "Pays_Arrivee", id));
            api.MapGet("/Tarif_Transports/{id:long}/Detail_Contrat_Ventes/Tarif_Transport_1", (long id) => LinkedRecords(stores, "Detail_Contrat_Ventes", "Tarif_Transport_1", id));
            api.MapGet("/Tarif_Transports/{id:long}/Detail_Contrat_Ventes/Tarif_Transport_2", (long id) => LinkedRecords(stores, "Detail_Contrat_Ventes", "Tarif_Transport_2", id));

            // Tarif_TransportDataStoreCloud.GetTarif_TransportWhithDepart_Arrivee_Franco_Date_ValiditeAsync and
            // GetTarif_Transport_Demi_PaletteWhith...Async (a transport order's tariff choice): the
            // tariffs of that departure and arrival valid at the date, for that many pallets or for half
            // a pallet (TarifsTransport).
            api.MapGet("/Tarif_Transports/{depart}/{arrivee}/{franco:int}/{date:datetime}", (string depart, string arrivee, int franco, string date) =>
                JsonText(new JsonArray(TarifsTransport(stores, null, depart, arrivee, franco, date).ToArray<JsonNode>())));
            api.MapGet("/Tarif_Transports/{depart}/{arrivee}/{date:datetime}", (string depart, string arrivee, string date) =>
                JsonText(new JsonArray(TarifsTransport(stores, null, depart, arrivee, null, date).ToArray<JsonNode>())));

            // Ordre_TransportDataStoreCloud.SendCommandeAsync (the transport orders page: to the carrier,
            // mode 0, or to the carrier and the forwarder, modes 1 and 2), SendCommandeCorrigeAsync and
            // PrintOTCorrigeAsync (a preparation's validation re-sends and reprints a changed order):
            // recorded in Impressions, answered done; an order sent is Envoye, dated Date_Envoye.
            IResult TransportRequest(string envoi, long id, JsonObject details)
            {
                var ordre = stores.Get("Ordre_Transports").Find(id);
                if (ordre == null)
                    return NotFound("Ordre_Transports", id);
                details["Envoi"] = envoi;
                details["Ordre_Transport"] = id;
                details["Date"] = DateTime.Now;
                stores.Get("Impressions").Add(details);
                if (envoi == "SendCommande")
                {
                    ordre["Envoye"] = true;
                    ordre["Date_Envoye"] = DateTime.Now;
                    stores.Get("Ordre_Transports").Put(id, ordre);
                }
                return Results.Json(true);
            }
            api.MapGet("/Ordre_Transports/SendCommande/{id:long}/{utilisateur:long}/{mode:int}/{impression:bool}", (long id, long utilisateur, int mode, bool impression) =>
                TransportRequest("SendCommande", id, new JsonObject { ["Utilisateur"] = utilisateur, ["Mode"] = mode, ["Impression"] = impression }));
            api.MapGet("/Ordre_Transports/SendCommandeCorrige/{id:long}/{mode:int}/{typeModif:int}", (long id, int mode, int typeModif) =>
                TransportRequest("SendCommandeCorrige", id, new JsonObject { ["Mode"] = mode, ["Type_Modif"] = typeModif }));
            api.MapGet("/Ordre_Transports/PrintOTCorrige/{id:long}/{mode:int}/{utilisateur:long}", (long id, int mode, long utilisateur) =>
                TransportRequest("PrintOTCorrige", id, new JsonObject { ["Mode"] = mode, ["Utilisateur"] = utilisateur }));

            MapSalesClientRoutes(api, stores);
            MapSalesViewRoutes(api, stores);
        }

        /// <summary>
        /// The view lists and views by id whose computed fields a sales page decides on (the generic
        /// routes answer the stored record without them).
        /// </summary>
        private static void MapSalesViewRoutes(RouteGroupBuilder api, Stores stores)
        {
            // Commande_ClientDataStoreCloud.GetViewItemsAsync / GetViewItemAsync (the orders page: an
            // invoiced order is not modified, a transport order is made only for orders on none and not
            // direct, the traceability and the sample depot's preparation read what is left to prepare)
            // and ClientDataStoreCloud.GetCommande_ClientsAsync (a new transport order content offers
            // the client's orders on no transport order): the orders as CommandeClientView.
            // GetLightItemsAsync / GetLightItemAsync (Vue_Commande_Client_List_Light, its Reste_A_Preparer): likewise.
            foreach (var view in new[] { "List", "Light" })
            {
                api.MapGet("/Commande_Clients/" + view, () =>
                    JsonText(new JsonArray(stores.Get("Commande_Clients").Where(c => true).Select(c => CommandeClientView(stores, c)).ToArray<JsonNode>())));
                api.MapGet("/Commande_Clients/" + view + "/{id:long}", (long id) =>
                    stores.Get("Commande_Clients").Find(id) is JsonObject c ? JsonText(CommandeClientView(stores, c)) : NotFound("Commande_Clients", id));
            }
            api.MapGet("/Clients/{id:long}/Commande_Clients", (long id) =>
                JsonText(new JsonArray(stores.Get("Commande_Clients").Where(c => Store.LongOf(c, "Client") == id).Select(c => CommandeClientView(stores, c)).ToArray<JsonNode>())));

            // Commande_ClientDataStoreCloud.GetDetails_Commande_ClientAsync (the sample depot's automatic
            // preparation picks each goods line's Qte_A_Preparer; a line prepared is not deleted) and
            // Detail_Commande_ClientDataStoreCloud.GetViewItemAsync: the lines as DetailCommandeClientView.
            api.MapGet("/Commande_Clients/{id:long}/Detail_Commande_Client", (long id) =>
                JsonText(new JsonArray(stores.Get("Detail_Commande_Clients").Where(l => Store.LongOf(l, "Commande_Client") == id)
                    .Select(l => DetailCommandeClientView(stores, l)).ToArray<JsonNode>())));
            api.MapGet("/Detail_Commande_Clients/List/{id:long}", (long id) =>
                stores.Get("Detail_Commande_Clients").Find(id) is JsonObject l ? JsonText(DetailCommandeClientView(stores, l)) : NotFound("Detail_Commande_Clients", id));

            // Ordre_TransportDataStoreCloud.GetViewItemsAsync / GetViewItemAsync (the transport orders
            // page: an invoiced one is not cancelled; the follow-up mail is dated by its delivery):
            // MappedInformation_Facturee, a transport invoice line (Detail_Facture_Fournisseur_Transports)
            // names it; MappedInformation_Date_Livraison, the first delivery date of its contents.
            JsonObject OrdreTransportView(JsonObject ordre)
            {
                var id = Store.IdOf(ordre);
                ordre["MappedInformation_Facturee"] = stores.Get("Detail_Facture_Fournisseur_Transports").Where(f => Store.LongOf(f, "Ordre_Transport") == id).Any();
                ordre["MappedInformation_Date_Livraison"] = stores.Get("Ordre_Transport_Contenus").Where(o => Store.LongOf(o, "Ordre_Transport") == id && DateOf(o, "Date_Livraison") != null)
                    .OrderBy(o => DateOf(o, "Date_Livraison")).FirstOrDefault()?["Date_Livraison"]?.DeepClone();
                return ordre;
            }
            api.MapGet("/Ordre_Transports/List", () =>
                JsonText(new JsonArray(stores.Get("Ordre_Transports").Where(o => true).Select(OrdreTransportView).ToArray<JsonNode>())));
            api.MapGet("/Ordre_Transports/List/{id:long}", (long id) =>
                stores.Get("Ordre_Transports").Find(id) is JsonObject o ? JsonText(OrdreTransportView(o)) : NotFound("Ordre_Transports", id));

            // Facture_ClientDataStoreCloud.GetViewItemsAsync / GetViewItemAsync (the invoices page asks
            // before a reminder of an invoice in dispute): MappedInformation_Litige_En_Cours, a complaint
            // not closed (Clos) is the invoice's Reclamation or holds a line of it (Reclamation_Contenus).
            JsonObject FactureClientView(JsonObject facture)
            {
                var ouvertes = stores.Get("Reclamations").Where(r => !Holds(r, "Clos", "true")).Select(Store.IdOf).ToHashSet();
                facture["MappedInformation_Litige_En_Cours"] = ouvertes.Contains(Store.LongOf(facture, "Reclamation") ?? 0)
                    || stores.Get("Reclamation_Contenus").Where(l => Store.LongOf(l, "Facture_Client") == Store.IdOf(facture) && ouvertes.Contains(Store.LongOf(l, "Reclamation") ?? 0)).Any();
                return facture;
            }
            api.MapGet("/Facture_Clients/List", () =>
                JsonText(new JsonArray(stores.Get("Facture_Clients").Where(f => true).Select(FactureClientView).ToArray<JsonNode>())));
            api.MapGet("/Facture_Clients/List/{id:long}", (long id) =>
                stores.Get("Facture_Clients").Find(id) is JsonObject f ? JsonText(FactureClientView(f)) : NotFound("Facture_Clients", id));

            // Contrat_VenteDataStoreCloud.GetViewItemsAsync / GetViewItemAsync (the contracts page picks
            // its report and mail by the client's sector and the depot; another contract is chosen among
            // the valid ones; a valid contract saved alerts purchasing): MappedInformation_Valide, its
            // Statut_Contrat's Valide; _Secteur_IsRHD, its client's Secteur's IsRHD; _Depot_Direct, its
            // depot's Direct.
            JsonObject ContratVenteView(JsonObject contrat)
            {
                var client = stores.Get("Clients").Find(Store.LongOf(contrat, "Client") ?? 0);
                contrat["MappedInformation_Valide"] = Holds(stores.Get("Statut_Contrats").Find(Store.LongOf(contrat, "Statut_Contrat") ?? 0) ?? new JsonObject(), "Valide", "true");
                contrat["MappedInformation_Secteur_IsRHD"] = client != null && Holds(stores.Get("Secteurs").Find(Store.LongOf(client, "Secteur") ?? 0) ?? new JsonObject(), "IsRHD", "true");
                contrat["MappedInformation_Depot_Direct"] = Holds(stores.Get("Depots").Find(Store.LongOf(contrat, "Depot") ?? 0) ?? new JsonObject(), "Direct", "true");
                return contrat;
            }
            api.MapGet("/Contrats_Vente/List", () =>
                JsonText(new JsonArray(stores.Get("Contrats_Vente").Where(c => true).Select(ContratVenteView).ToArray<JsonNode>())));
            api.MapGet("/Contrats_Vente/List/{id:long}", (long id) =>
                stores.Get("Contrats_Vente").Find(id) is JsonObject c ? JsonText(ContratVenteView(c)) : NotFound("Contrats_Vente", id));
        }

        /// <summary>
        /// The client lookups, customer credit notes and sales contract routes the data stores build
        /// as interpolated or verbatim strings.
        /// </summary>
        private static void MapSalesClientRoutes(RouteGroupBuilder api, Stores stores)
        {
            // Avoir_ClientDataStoreCloud.GetViewItemsFinanciersAsync (the credit notes page): those
            // holding no goods return line, or validated by accounting (a return "validated as a
            // credit note", the complaint's credit notes); GetViewItemsRetoursAsync (the returns page,
            // a transport order's returns): those holding a goods return line (Contient_Retour).
            api.MapGet("/Avoir_Clients/Financiers", () => AvoirsClient(stores, a => !Holds(a, "Contient_Retour", "true") || Holds(a, "Valide_Compta", "true")));
            api.MapGet("/Avoir_Clients/Retours", () => AvoirsClient(stores, a => Holds(a, "Contient_Retour", "true")));
            // GetViewItemAsync (the returns page's "Valider en avoir" and "Générer un OT" read its
            // Reste_A_Receptionner and transport order): one such row.
            api.MapGet("/Avoir_Clients/List/{id:long}", (long id) =>
                stores.Get("Avoir_Clients").Find(id) is JsonObject avoir ? JsonText(AvoirClientView(stores, avoir)) : NotFound("Avoir_Clients", id));

            // Get_Avoir_A_ReceptionnerAsync (the return reception choice): the returns whose transport
            // order content (Ordre_Transport_Contenus.Avoir_Client) delivers that day, or before it
            // with a quantity left to receive.
            api.MapGet("/Avoir_Clients/Get_Avoir_A_Receptionner/{date}", (string date) => AvoirsClient(stores, a => Holds(a, "Contient_Retour", "true")
                && stores.Get("Ordre_Transport_Contenus").Where(o => Store.LongOf(o, "Avoir_Client") == Store.IdOf(a)).Max(o => DateOf(o, "Date_Livraison")?.Date) is DateTime livraison
                && (livraison == Day(date) || (livraison < Day(date) && Number(a["Reste_A_Receptionner"]) > 0))));

            // ClientDataStoreCloud.GetWithCode and GetWithComptePayeurAsync (a paying account is the
            // Code of the client who pays): the client of that Code, null when none;
            // GetClientsOfComptePayeurAsync: the clients whose Compte_Payeur it is.
            IResult ClientOfCode(string code) => OneOrNull(stores.Get("Clients").Where(c => Text(c["Code"]) == code).FirstOrDefault());
            api.MapGet("/Clients/Code_Client/{code}", (string code) => ClientOfCode(code));
            api.MapGet("/Clients/WithComptePayeur/{code}", (string code) => ClientOfCode(code));
            api.MapGet("/Clients/OfComptePayeur/{code}", (string code) =>
                JsonText(new JsonArray(stores.Get("Clients").Where(c => Text(c["Compte_Payeur"]) == code).ToArray<JsonNode>())));

            // GetWithGLN (an EDI order's client): the clients one of whose company addresses carries
            // that EDI_GLN; GetWithGLNAndGLN_Livraison (several share it): the first one whose
            // addresses carry the delivery point's GLN too, null when none.
            api.MapGet("/Clients/GLN/{code}", (string code) =>
                JsonText(new JsonArray(stores.Get("Clients").Where(c => SalesGlns(stores, c).Contains(code)).ToArray<JsonNode>())));
            api.MapGet("/Clients/GLN/{code}/GLN_Livraison/{livraison}", (string code, string livraison) =>
                OneOrNull(stores.Get("Clients").Where(c => SalesGlns(stores, c) is var glns && glns.Contains(code) && glns.Contains(livraison)).FirstOrDefault()));

            // Preparation_RDVAsync (the meeting preparation window): the server mails the employee the
            // client's figures of the period; recorded in Impressions, answered done.
            api.MapGet("/Clients/Preparation_RDV/{client:long}/{debut}/{fin}/{salarie:long}", (long client, string debut, string fin, long salarie) =>
            {
                if (stores.Get("Clients").Find(client) == null)
                    return NotFound("Clients", client);
                stores.Get("Impressions").Add(new JsonObject
                {
                    ["Envoi"] = "Preparation_RDV", ["Client"] = client, ["Date_Debut"] = Day(debut), ["Date_Fin"] = Day(fin), ["Salarie"] = salarie, ["Date"] = DateTime.Now,
                });
                return Results.Json(true);
            });

            // GetClientsUsingArticleAsync (who gets an article's updated sheet): the clients that
            // order it, hold a sales contract line of it or name it with their own code (Client_Articles).
            api.MapGet("/Clients/GetClientsUsingArticle/{article:long}", (long article) =>
            {
                long? ClientOf(string res, JsonObject ligne, string master) => Store.LongOf(stores.Get(res).Find(Store.LongOf(ligne, master) ?? 0) ?? new JsonObject(), "Client");
                var clients = stores.Get("Detail_Commande_Clients").Where(l => Store.LongOf(l, "Article") == article).Select(l => ClientOf("Commande_Clients", l, "Commande_Client"))
                    .Concat(stores.Get("Detail_Contrat_Ventes").Where(l => Store.LongOf(l, "Article") == article).Select(l => ClientOf("Contrats_Vente", l, "Contrat_Vente")))
                    .Concat(stores.Get("Client_Articles").Where(j => Store.LongOf(j, "Article") == article).Select(j => Store.LongOf(j, "Client"))).ToHashSet();
                return JsonText(new JsonArray(stores.Get("Clients").Where(c => clients.Contains(Store.IdOf(c))).ToArray<JsonNode>()));
            });

            // GetHistoriqueOfClientArticleDebutFinAsync (a campaign reservation's history and its
            // members' quantities): the Quantite of the article on the client's orders not cancelled
            // delivered from debut to fin; with adherent 1, on those of the group it heads too (the
            // Entreprise of the Groupes whose Entreprise_Groupe it is, as the form lists them).
            api.MapGet("/Clients/GetHistoriqueOfClientArticleDebutFin/{client:long}/{article:long}/{debut}/{fin}/{adherent:int}",
                (long client, long article, string debut, string fin, int adherent) =>
                {
                    var clients = stores.Get("Groupes").Where(g => adherent == 1 && Store.LongOf(g, "Entreprise_Groupe") == client)
                        .Select(g => Store.LongOf(g, "Entreprise") ?? 0).Append(client).ToHashSet();
                    var commandes = stores.Get("Commande_Clients").Where(c => !Holds(c, "Annule", "true") && clients.Contains(Store.LongOf(c, "Client") ?? 0)
                        && DateOf(c, "Date_Livraison")?.Date is DateTime livraison && livraison >= Day(debut) && livraison <= Day(fin)).Select(Store.IdOf).ToHashSet();
                    return Results.Json(stores.Get("Detail_Commande_Clients").Where(l => Store.LongOf(l, "Article") == article
                        && commandes.Contains(Store.LongOf(l, "Commande_Client") ?? 0)).Sum(l => Number(l["Quantite"])));
                });

            // InsertBasculeCommercialAsync (the client form, its representative changed): the switch
            // from that representative at that date is kept (Bascule_Commercials) and becomes the
            // client's Date_Bascule_Commercial, which the form shows.
            api.MapGet("/Clients/InsertBasculeCommercial/{client:long}/{commercial:long}/{date}", (long client, long commercial, string date) =>
            {
                var record = stores.Get("Clients").Find(client);
                if (record == null)
                    return NotFound("Clients", client);
                stores.Get("Bascule_Commercials").Add(new JsonObject { ["Client"] = client, ["Commercial"] = commercial, ["Date_Bascule"] = Day(date) });
                record["Date_Bascule_Commercial"] = Day(date);
                stores.Get("Clients").Put(client, record);
                return Results.Json(true);
            });

            // Contrat_VenteDataStoreCloud.Get_Contrat_Vente_With_DetailAsync (the contract lines
            // analysis' "adjust the contract"): the contract of that line, null when none.
            api.MapGet("/Contrats_Vente/getItemWithDetail_Contrat/{id:long}", (long id) =>
                OneOrNull(stores.Get("Contrats_Vente").Find(Store.LongOf(stores.Get("Detail_Contrat_Ventes").Find(id) ?? new JsonObject(), "Contrat_Vente") ?? 0)));

            // GetContrats_VenteWithClientDatesAsync (the catering price contracts' generation, once a
            // period): the client's contracts whose Date_Debut..Date_Fin (an empty bound: open) meets
            // debut..fin.
            api.MapGet("/Contrats_Vente/GetContrats_VenteWithClientDates/{client:long}/{debut}/{fin}", (long client, string debut, string fin) =>
                JsonText(new JsonArray(stores.Get("Contrats_Vente").Where(c => Store.LongOf(c, "Client") == client
                    && !(DateOf(c, "Date_Debut")?.Date > Day(fin)) && !(DateOf(c, "Date_Fin")?.Date < Day(debut))).ToArray<JsonNode>())));

            // WarningAchatQuantiteAsync (a valid contract saved, purchasing to be alerted): recorded in
            // Impressions, answered done.
            api.MapGet("/Contrats_Vente/WarningAchatQuantite/{id:long}", (long id) =>
            {
                if (stores.Get("Contrats_Vente").Find(id) == null)
                    return NotFound("Contrats_Vente", id);
                stores.Get("Impressions").Add(new JsonObject { ["Envoi"] = "WarningAchatQuantite", ["Contrat_Vente"] = id, ["Date"] = DateTime.Now });
                return Results.Json(true);
            });
        }

        /// <summary>
        /// Records a send or warning about a stored order (a flag set on the order when one is
        /// named) and answers null, for the caller's answer; an order not stored: 404.
        /// </summary>
        private static IResult SalesRequest(Stores stores, string envoi, long id, string flag = null, JsonObject details = null)
        {
            var commande = stores.Get("Commande_Clients").Find(id);
            if (commande == null)
                return NotFound("Commande_Clients", id);
            var request = details ?? new JsonObject();
            request["Envoi"] = envoi;
            request["Commande_Client"] = id;
            request["Date"] = DateTime.Now;
            stores.Get("Impressions").Add(request);
            if (flag != null)
            {
                commande[flag] = true;
                if (flag == "Envoye")
                    commande["Date_Dernier_Envoi"] = DateTime.Now;
                stores.Get("Commande_Clients").Put(id, commande);
            }
            return null;
        }

        /// <summary>
        /// The customer credit notes the predicate keeps (it sees the view's fields), as
        /// Vue_Avoir_Client_List rows.
        /// </summary>
        private static IResult AvoirsClient(Stores stores, Func<JsonObject, bool> predicate)
        {
            return JsonText(new JsonArray(stores.Get("Avoir_Clients").Where(a => true).Select(a => AvoirClientView(stores, a)).Where(predicate).ToArray<JsonNode>()));
        }

        /// <summary>
        /// A customer credit note as Vue_Avoir_Client_List: the stored record with its client,
        /// currency, category and sub-category by name, the number of the transport order carrying
        /// it, Contient_Retour (a line is a goods return, Retour_Marchandise) and Reste_A_Receptionner:
        /// the quantity of those lines (Quantite, else Quantite_Facture - Quantite_Corrige, as the
        /// returns page counts it) less that of the pallets put back in stock from them.
        /// </summary>
        private static JsonObject AvoirClientView(Stores stores, JsonObject avoir)
        {
            var id = Store.IdOf(avoir);
            JsonNode Named(string res, string property, string field) => stores.Get(res).Find(Store.LongOf(avoir, property) ?? 0)?[field]?.DeepClone();
            avoir["MappedInformation_Client"] = Named("Clients", "Client", "Raison_Sociale");
            avoir["MappedInformation_Devise"] = Named("Devises", "Devise", "Libelle");
            avoir["MappedInformation_Categorie_Avoir"] = Named("Categorie_Avoirs", "Categorie_Avoir", "Libelle");
            avoir["MappedInformation_Sous_Categorie_Avoir"] = Named("Sous_Categorie_Avoirs", "Sous_Categorie_Avoir", "Libelle");
            var contenu = stores.Get("Ordre_Transport_Contenus").Where(o => Store.LongOf(o, "Avoir_Client") == id).LastOrDefault();
            avoir["MappedInformation_Ordre_Transport"] = stores.Get("Ordre_Transports").Find(Store.LongOf(contenu ?? new JsonObject(), "Ordre_Transport") ?? 0)?["Numero"]?.DeepClone();
            var retours = stores.Get("Avoir_Contenu_Clients").Where(l => Store.LongOf(l, "Avoir_Client") == id && Holds(l, "Retour_Marchandise", "true")).ToList();
            var lignes = retours.Select(Store.IdOf).ToHashSet();
            avoir["Contient_Retour"] = retours.Count > 0;
            avoir["Reste_A_Receptionner"] = retours.Sum(l => l["Quantite"] != null ? Number(l["Quantite"])
                    : l["Quantite_Facture"] != null && l["Quantite_Corrige"] != null ? Number(l["Quantite_Facture"]) - Number(l["Quantite_Corrige"]) : 0)
                - stores.Get("Palettes").Where(p => lignes.Contains(Store.LongOf(p, "Avoir_Contenu_Client") ?? 0)).Sum(p => Number(p["Quantite"]));
            return avoir;
        }

        /// <summary>
        /// A customer order as Vue_Commande_Client_List: the stored record with the number of the
        /// transport order carrying it (the last content, SalesTransportContenu), whether an invoice
        /// not proforma holds one of its lines (MappedInformation_Facturee), its depot's Direct and
        /// IsEchantillons, and Reste_A_Preparer: the quantity of its lines of goods (the article not
        /// IsNotMarchandise, as the sample depot's preparation skips) less what was picked from them
        /// (Preparation_Contenus).
        /// </summary>
        private static JsonObject CommandeClientView(Stores stores, JsonObject commande)
        {
            var id = Store.IdOf(commande);
            var lignes = stores.Get("Detail_Commande_Clients").Where(l => Store.LongOf(l, "Commande_Client") == id).ToList();
            var ids = lignes.Select(Store.IdOf).ToHashSet();
            var depot = stores.Get("Depots").Find(Store.LongOf(commande, "Depot") ?? 0) ?? new JsonObject();
            commande["MappedInformation_Ordre_Transport"] = stores.Get("Ordre_Transports").Find(Store.LongOf(SalesTransportContenu(stores, id) ?? new JsonObject(), "Ordre_Transport") ?? 0)?["Numero"]?.DeepClone();
            var factures = stores.Get("Detail_Facture_Clients").Where(d => ids.Contains(Store.LongOf(d, "Detail_Commande_Client") ?? 0)).Select(d => Store.LongOf(d, "Facture_Client")).ToHashSet();
            commande["MappedInformation_Facturee"] = stores.Get("Facture_Clients").Where(f => factures.Contains(Store.IdOf(f)) && !Holds(f, "Proforma", "true")).Any();
            commande["MappedInformation_Depot_Direct"] = Holds(depot, "Direct", "true");
            commande["MappedInformation_Depot_Echantillon"] = Holds(depot, "IsEchantillons", "true");
            commande["Reste_A_Preparer"] = lignes.Select(l => DetailCommandeClientView(stores, l))
                .Where(l => !Holds(l, "MappedInformation_Article_IsNotMarchandise", "true")).Sum(l => Number(l["Qte_A_Preparer"]));
            return commande;
        }

        /// <summary>
        /// A customer order line as Vue_Detail_Commande_Client_List: the stored record with its
        /// article's IsNotMarchandise, Qte_Prepare (what was picked from it, Preparation_Contenus)
        /// and Qte_A_Preparer (its Quantite less that).
        /// </summary>
        private static JsonObject DetailCommandeClientView(Stores stores, JsonObject ligne)
        {
            ligne["MappedInformation_Article_IsNotMarchandise"] = Holds(stores.Get("Articles").Find(Store.LongOf(ligne, "Article") ?? 0) ?? new JsonObject(), "IsNotMarchandise", "true");
            var prepare = stores.Get("Preparation_Contenus").Where(p => Store.LongOf(p, "Detail_Commande_Client") == Store.IdOf(ligne)).Sum(p => Number(p["Quantite"]));
            ligne["Qte_Prepare"] = prepare;
            ligne["Qte_A_Preparer"] = Number(ligne["Quantite"]) - prepare;
            return ligne;
        }

        /// <summary>
        /// The EDI GLN codes of a client's company addresses (the Adresse_Entreprises of its
        /// Identifiant or of its Entreprise).
        /// </summary>
        private static HashSet<string> SalesGlns(Stores stores, JsonObject client)
        {
            var ids = new[] { Store.IdOf(client), Store.LongOf(client, "Entreprise") ?? 0 };
            return stores.Get("Adresse_Entreprises").Where(a => ids.Contains(Store.LongOf(a, "Entreprise") ?? -1))
                .Select(a => Text(a["EDI_GLN"])).Where(g => !string.IsNullOrEmpty(g)).ToHashSet();
        }

        /// <summary>
        /// The last stored record whose property holds the text given; none: 404.
        /// </summary>
        private static IResult SalesRow(Stores stores, string res, string property, string value)
        {
            var record = stores.Get(res).Where(r => Holds(r, property, value)).LastOrDefault();
            return record == null ? Error(StatusCodes.Status404NotFound, "Aucun " + property + " " + value + " dans " + res) : JsonText(record);
        }

        /// <summary>
        /// The last transport order content that carries the customer order, else null.
        /// </summary>
        private static JsonObject SalesTransportContenu(Stores stores, long commande)
        {
            return stores.Get("Ordre_Transport_Contenus").Where(o => Store.LongOf(o, "Commande_Client") == commande).LastOrDefault();
        }

        /// <summary>
        /// The records of res (CPVs, Promos) whose Date_Debut..Date_Fin holds the day, joined to the
        /// article by {res}_Articles and to the other party by {res}_{party}s (e.g. Promo_Clients).
        /// </summary>
        private static IResult SalesConditions(Stores stores, string res, string key, long article, string party, long id, string date)
        {
            bool Joined(string join, string property, long value, long record) =>
                stores.Get(join).Where(j => Store.LongOf(j, key) == record && Store.LongOf(j, property) == value).Any();
            return JsonText(new JsonArray(stores.Get(res).Where(r => Covers(r, Day(date))
                && Joined(key + "_Articles", "Article", article, Store.IdOf(r)) && Joined(key + "_" + party + "s", party, id, Store.IdOf(r))).ToArray<JsonNode>()));
        }
    }
}
