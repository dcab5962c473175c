// Stand-in for the product's REST server (not in the first commit): the special routes of the
// purchasing and finance jobs (articles and their checks, technical sheets and alerts, supplier
// orders and their reception planning, purchase contract lines, purchase and packaging prices by
// date, supplier invoices and credit notes, dollar envelopes and their reservations), each
// computed from the stores.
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
        private static void MapPurchasingRoutes(RouteGroupBuilder api, Stores stores)
        {
            // ArticleDataStore.GetMaxDatePreparation (a pallet's preparation, the "retour en date"
            // check): the latest DLUO of the article's lots prepared for the client's other orders.
            api.MapGet("/Articles/MaxDatePreparation/{article:long}/{client:long}/{commande:long}", (long article, long client, long commande) =>
            {
                var commandes = stores.Get("Commande_Clients").Where(c => Store.LongOf(c, "Client") == client && Store.IdOf(c) != commande).Select(Store.IdOf).ToHashSet();
                var lots = stores.Get("Preparation_Contenus").Where(p => commandes.Contains(Store.LongOf(p, "Commande_Client") ?? 0)).Select(p => Store.LongOf(p, "Lot")).ToHashSet();
                var dluo = stores.Get("Lots").Where(l => lots.Contains(Store.IdOf(l)) && Store.LongOf(l, "Article") == article).Select(l => DateOf(l, "Date_DLUO")).Max();
                return dluo == null ? Results.Text("null", "application/json") : Results.Json(dluo.Value);
            });

            // ArticleDataStore's article lists: those of an eco-packaging nomenclature, of an EAN13,
            // the transport articles (Is_Transport), an article's referent and the articles whose
            // referent it is (Article_Referent); the article of a code (none: null).
            api.MapGet("/Articles/ByNomenclature_Eco_Emballage/{id:long}", (long id) => ArticlesAchat(stores, a => Store.LongOf(a, "Nomenclature_Eco_Emballage") == id));
            api.MapGet("/Articles/Code_EAN13/{code}/List", (string code) => ArticlesAchat(stores, a => Holds(a, "Code_EAN13", code)));
            api.MapGet("/Articles/AreTransport", () => ArticlesAchat(stores, a => Holds(a, "Is_Transport", "true")));
            api.MapGet("/Articles/GetArticlesReferentsOuEnfant/{id:long}", (long id) =>
            {
                var referent = stores.Get("Articles").Find(id) is JsonObject article ? Store.LongOf(article, "Article_Referent") : null;
                return ArticlesAchat(stores, a => Store.LongOf(a, "Article_Referent") == id || Store.IdOf(a) == referent);
            });
            api.MapGet("/Articles/Code_Article/{code}", (string code) =>
                OneOrNull(stores.Get("Articles").Where(a => Holds(a, "Code_Article", code)).FirstOrDefault()));

            // SendFtMAJAsync (the technical sheet update mail) and GDSNSendArticlesAsync (articles sent
            // to the GDSN catalogue): the request posted is recorded in Impressions, answered done.
            api.MapPost("/Articles/SendFtMAJ", async (HttpRequest request) => EnvoiAchat(stores, "MAJ_FT", await ReadBody(request)));
            api.MapPost("/Articles/GDSNSendArticles", async (HttpRequest request) => EnvoiAchat(stores, "GDSN", await ReadBody(request)));

            // ArchivageAlerteAutoAsync (an article archived, type 0, or taken out of the archive, 1):
            // the alert is sent; GenerationModulesEtiquettesAsync (an article's technical sheet
            // counter-validated): its label modules are made. Both recorded in Impressions.
            api.MapGet("/Articles/ArchivageAlerte/{article:long}/{salarie:long}/{type:int}", (long article, long salarie, int type) =>
                stores.Get("Articles").Find(article) == null ? NotFound("Articles", article)
                    : EnvoiAchat(stores, type == 0 ? "Alerte_Archivage" : "Alerte_Desarchivage", new JsonObject { ["Article"] = article, ["Salarie"] = salarie }));
            api.MapGet("/Articles/GenerationModulesEtiquettes/{date}/{salarie:long}/{article:long}", (string date, long salarie, long article) =>
                stores.Get("Articles").Find(article) == null ? NotFound("Articles", article)
                    : EnvoiAchat(stores, "Modules_Etiquettes", new JsonObject { ["Article"] = article, ["Salarie"] = salarie, ["Jour"] = Day(date) }));

            // ArchivageContratsAutoAsync (an article archived): its sales and purchase contract lines
            // are archived (Archive).
            api.MapGet("/Articles/ArchivageContratsAuto/{id:long}", (long id) =>
            {
                if (stores.Get("Articles").Find(id) == null)
                    return NotFound("Articles", id);
                foreach (var res in new[] { "Detail_Contrat_Ventes", "Detail_Contrat_Achats" })
                    foreach (var ligne in stores.Get(res).Where(d => Store.LongOf(d, "Article") == id))
                    {
                        ligne["Archive"] = true;
                        stores.Get(res).Put(Store.IdOf(ligne), ligne);
                    }
                return Results.Json(true);
            });

            // MAJFTAsync (a new technical sheet): an Article_FT_Version of the article by the employee
            // that day, numbered after its last; GetVersions_FTAsync (the counter-validation asks for
            // one): the article's versions.
            api.MapGet("/Articles/MAJFT/{date}/{salarie:long}/{article:long}", (string date, long salarie, long article) =>
            {
                if (stores.Get("Articles").Find(article) == null)
                    return NotFound("Articles", article);
                var versions = stores.Get("Article_FT_Versions");
                var numero = versions.Where(v => Store.LongOf(v, "Article") == article).Select(v => Store.LongOf(v, "Numero_Version") ?? 0).DefaultIfEmpty().Max();
                versions.Add(new JsonObject { ["Date_Version"] = Day(date), ["Salarie"] = salarie, ["Article"] = article, ["Numero_Version"] = numero + 1 });
                return Results.Json(true);
            });
            api.MapGet("/Articles/{id:long}/GetVersions_FT", (long id) =>
                JsonText(new JsonArray(stores.Get("Article_FT_Versions").Where(v => Store.LongOf(v, "Article") == id).ToArray<JsonNode>())));

            // GetFamillesofFournisseurAsync (a supplier's evaluation): the families (Libelle) of the
            // supplier's articles, in one plain text (the client keeps a string answer's body as is).
            api.MapGet("/Articles/GetFamillesofFournisseur/{id:long}", (long id) =>
            {
                var familles = stores.Get("Articles").Where(a => Store.LongOf(a, "Fournisseur") == id).Select(a => Store.LongOf(a, "Famille")).ToHashSet();
                return Results.Text(string.Join(", ", stores.Get("Familles").Where(f => familles.Contains(Store.IdOf(f))).Select(f => Text(f["Libelle"]))));
            });

            // GetSommeREPArticleAsync (an invoice or credit note line's REP per unit), as the sales
            // contract line computes it: for each packaging material of the article
            // (Article_Emballage_Materiauxs), its price per kilo in force that day (PRO when the unit's
            // net weight is over its eco-packaging nomenclature's Seuil) times its grams / 1000,
            // rounded to 3 places.
            api.MapGet("/Articles/GetSommeREPArticle/{id:long}/{date}", (long id, string date) =>
            {
                var article = stores.Get("Articles").Find(id);
                if (article == null)
                    return NotFound("Articles", id);
                var seuil = Number(stores.Get("Nomenclature_Eco_Emballages").Find(Store.LongOf(article, "Nomenclature_Eco_Emballage") ?? 0)?["Seuil"]);
                var pro = (Number(article["Poid_Net_UVC"]) > seuil).ToString();
                return Results.Json(stores.Get("Article_Emballage_Materiauxs").Where(m => Store.LongOf(m, "Article") == id).Sum(m =>
                    Math.Round(Number(PrixEnVigueur(stores.Get("Prix_Euro_Kilo_Emballage_Materiauxs")
                        .Where(p => Store.LongOf(p, "Emballage_Materiaux") == Store.LongOf(m, "Emballage_Materiaux") && Holds(p, "PRO", pro)), Day(date))?["Montant"])
                        * Number(m["Poids_Grammes"]) / 1000, 3)));
            });

            // Article_ArticleDataStore.GetItemsOfArticle_MarchandiseAsync (an order line's bundled
            // articles): the links whose Article_Marchandise is that article.
            api.MapGet("/Article_Articles/Marchandise/{id:long}", (long id) =>
                JsonText(new JsonArray(stores.Get("Article_Articles").Where(a => Store.LongOf(a, "Article_Marchandise") == id).ToArray<JsonNode>())));

            // Commande_FournisseurDataStore.GetCalendrierAsync (the reception calendar): the orders
            // of the depot (0: any) not cancelled that have a delivery date, as Calendrier_Reception
            // rows (supplier, direct client, depot and carrier by name).
            api.MapGet("/Commande_Fournisseurs/Calendrier/{depot:long}", (long depot) =>
                JsonText(new JsonArray(stores.Get("Commande_Fournisseurs")
                    .Where(c => !Holds(c, "Annule", "true") && Of(c, "Depot", depot) && DateOf(c, "Date_Livraison") != null)
                    .Select(c => CommandeFournisseurView(stores, c))
                    .Select(c => new JsonObject
                    {
                        ["idCommande"] = Store.IdOf(c),
                        ["Numero"] = c["Numero"]?.DeepClone(),
                        ["Date_Livraison"] = c["Date_Livraison"]?.DeepClone(),
                        ["Fournisseur"] = c["MappedInformation_Fournisseur"]?.DeepClone(),
                        ["ClientDirect"] = c["MappedInformation_Client_Direct"]?.DeepClone(),
                        ["MappedInformation_Depot"] = c["MappedInformation_Depot"]?.DeepClone(),
                        ["Transporteur"] = c["MappedInformation_Transporteur"]?.DeepClone(),
                    }).ToArray<JsonNode>())));

            // Commande_FournisseurDataStore.Get_Commande_A_ReceptionnerAsync: the orders not cancelled
            // delivered that day, or before it with a quantity left to receive.
            api.MapGet("/Commande_Fournisseurs/Get_Commande_A_Receptionner/{date}", (string date) =>
                CommandesFournisseur(stores, c => DateOf(c, "Date_Livraison")?.Date is DateTime livraison
                    && (livraison == Day(date) || (livraison < Day(date) && Number(c["Reste_A_Receptionner"]) > 0))));

            // GetViewItemsAsync / GetViewItemAsync (the supplier orders page: a received or invoiced
            // order is not modified, a transport order is made only for orders on none, a claim only
            // for an invoiced one, containers for a maritime one, the sample depot's reception of what
            // is left): every stored order as CommandeFournisseurView, the cancelled ones too (the page
            // hides them itself).
            api.MapGet("/Commande_Fournisseurs/List", () =>
                JsonText(new JsonArray(stores.Get("Commande_Fournisseurs").Where(c => true).Select(c => CommandeFournisseurView(stores, c)).ToArray<JsonNode>())));
            api.MapGet("/Commande_Fournisseurs/List/{id:long}", (long id) =>
                stores.Get("Commande_Fournisseurs").Find(id) is JsonObject c ? JsonText(CommandeFournisseurView(stores, c)) : NotFound("Commande_Fournisseurs", id));

            // GetDetails_Commande_FournisseurAsync (the page keeps an invoiced order open while a line is
            // not invoiced at all; the sample depot's reception receives each line's Qte_A_Receptionner;
            // a supplier invoice line warns above Qte_Reste_A_Facturer): the lines as DetailCommandeFournisseurView.
            api.MapGet("/Commande_Fournisseurs/{id:long}/Detail_Commande_Fournisseur", (long id) =>
                JsonText(new JsonArray(stores.Get("Detail_Commande_Fournisseurs").Where(l => Store.LongOf(l, "Commande_Fournisseur") == id)
                    .Select(l => DetailCommandeFournisseurView(stores, l)).ToArray<JsonNode>())));

            // GetOrganisationPlanningAsync / GetOrganisationNotPlannedAsync (the reception planning
            // window): the orders of the depot (0: any) whose appointment (Heure_RDV_Conteneur) falls
            // in the week from that Monday; those with no appointment and a quantity left to receive.
            api.MapGet("/Commande_Fournisseurs/GetOrganisationPlanning/{date}/{depot:long}", (string date, long depot) =>
                CommandesFournisseur(stores, c => Of(c, "Depot", depot)
                    && DateOf(c, "Heure_RDV_Conteneur") is DateTime rdv && rdv >= Day(date) && rdv < Day(date).AddDays(7)));
            api.MapGet("/Commande_Fournisseurs/GetOrganisationNotPlanned/{depot:long}", (long depot) =>
                CommandesFournisseur(stores, c => Of(c, "Depot", depot)
                    && DateOf(c, "Heure_RDV_Conteneur") == null && Number(c["Reste_A_Receptionner"]) > 0));

            // GetCommandeDollarSansFactureNiReservationAsync (a dollar reservation's orders): the
            // orders in a currency other than the default one (the client's own test for a dollar
            // price) that no supplier invoice line and no dollar reservation names.
            api.MapGet("/Commande_Fournisseurs/GetCommandeDollarSansFactureNiReservation", () =>
            {
                var dollars = stores.Get("Devises").Where(d => !Holds(d, "IsDefault", "true")).Select(Store.IdOf).ToHashSet();
                var factures = stores.Get("Detail_Facture_Fournisseurs").Where(d => true).Select(d => Store.LongOf(d, "Commande_Fournisseur")).ToHashSet();
                var reservations = stores.Get("Reservation_Dollars").Where(r => true).Select(r => Store.LongOf(r, "Commande_Fournisseur")).ToHashSet();
                return CommandesFournisseur(stores, c => Store.LongOf(c, "Devise") is long devise && dollars.Contains(devise)
                    && !factures.Contains(Store.IdOf(c)) && !reservations.Contains(Store.IdOf(c)));
            });

            // SendCommandeAsync: the order is sent to its supplier (recorded in Impressions with the
            // supplier's Email_Commande_Achat) and marked sent (Envoye, Date_Dernier_Envoi), as the
            // page's own mail path marks it; an unknown order: 404 (the client reads false).
            api.MapGet("/Commande_Fournisseurs/SendCommande/{id:long}", (long id) =>
            {
                var commande = stores.Get("Commande_Fournisseurs").Find(id);
                if (commande == null)
                    return NotFound("Commande_Fournisseurs", id);
                var fournisseur = stores.Get("Fournisseurs").Find(Store.LongOf(commande, "Fournisseur") ?? 0);
                stores.Get("Impressions").Add(new JsonObject { ["Envoi"] = "Commande_Fournisseur", ["Commande_Fournisseur"] = id, ["Email"] = fournisseur?["Email_Commande_Achat"]?.DeepClone(), ["Date"] = DateTime.Now });
                commande["Envoye"] = true;
                commande["Date_Dernier_Envoi"] = DateTime.Now;
                stores.Get("Commande_Fournisseurs").Put(id, commande);
                return Results.Json(true);
            });

            // WarningFournisseurDeleteAsync: the supplier is told of the deletion with the reason
            // given (recorded in Impressions).
            api.MapGet("/Commande_Fournisseurs/WarningFournisseurDelete/{id:long}/{*raison}", (long id, string raison) =>
            {
                var commande = stores.Get("Commande_Fournisseurs").Find(id);
                if (commande == null)
                    return NotFound("Commande_Fournisseurs", id);
                var fournisseur = stores.Get("Fournisseurs").Find(Store.LongOf(commande, "Fournisseur") ?? 0);
                stores.Get("Impressions").Add(new JsonObject { ["Envoi"] = "Suppression_Commande_Fournisseur", ["Commande_Fournisseur"] = id, ["Raison"] = raison, ["Email"] = fournisseur?["Email_Commande_Achat"]?.DeepClone(), ["Date"] = DateTime.Now });
                return Results.Json(true);
            });

            // TestNumeroDispoAsync (renaming an order): free when no stored order has that number.
            api.MapGet("/Commande_Fournisseurs/TestNumeroDispo/{numero}", (string numero) =>
                Results.Json(!stores.Get("Commande_Fournisseurs").Where(c => Holds(c, "Numero", numero)).Any()));

            // GetFactureAValiderFromCommandeFournisseurAsync: the supplier invoices not validated in
            // accounting (Valide_Compta) having a line of that order.
            api.MapGet("/Commande_Fournisseurs/GetFactureAValiderFromCommandeFournisseur/{id:long}", (long id) =>
            {
                var lignes = stores.Get("Detail_Commande_Fournisseurs").Where(d => Store.LongOf(d, "Commande_Fournisseur") == id).Select(Store.IdOf).ToHashSet();
                var factures = stores.Get("Detail_Facture_Fournisseurs")
                    .Where(d => Store.LongOf(d, "Commande_Fournisseur") == id || (Store.LongOf(d, "Detail_Commande_Fournisseur") is long l && lignes.Contains(l)))
                    .Select(d => Store.LongOf(d, "Facture_Fournisseur")).ToHashSet();
                return JsonText(new JsonArray(stores.Get("Facture_Fournisseurs")
                    .Where(f => factures.Contains(Store.IdOf(f)) && !Holds(f, "Valide_Compta", "true")).ToArray<JsonNode>()));
            });

            // IsMyCommande_Fournisseur_FermeAsync (a transport order's loading): the order's
            // supplier is closed that day at the order's loading address.
            api.MapGet("/Commande_Fournisseurs/IsMyCommande_Fournisseur_Ferme/{date}/{id:long}", (string date, long id) =>
                Results.Json(stores.Get("Commande_Fournisseurs").Find(id) is JsonObject c
                    && FermetureFournisseur(stores, Store.LongOf(c, "Fournisseur") ?? 0, Day(date), Store.LongOf(c, "Adresse_Chargement")) != null));

            // WillBeMyCommande_Fournisseur_FermeAsync (a direct customer order's save) posts a
            // PostData_Fermeture_Fournisseur: the day the supplier's closure holding Date_Depart
            // ends, null when it is open that day.
            api.MapPost("/Commande_Fournisseurs/WillBeMyCommande_Fournisseur_Ferme", async (HttpRequest request) =>
            {
                if (await ReadBody(request) is not JsonObject datas || DateOf(datas, "Date_Depart") is not DateTime depart)
                    return Error(StatusCodes.Status400BadRequest, "Un objet PostData_Fermeture_Fournisseur est attendu");
                var fin = FermetureFournisseur(stores, Store.LongOf(datas, "idFournisseur") ?? 0, depart.Date, null);
                return fin == null ? Results.Text("null", "application/json") : Results.Json(fin.Value);
            });

            // Detail_Commande_FournisseurDataStore.GetItemWithArticleDepotDateAsync (a customer order
            // line short of stock): the article's line of the next order not cancelled to the depot
            // (0: any) delivered on or after that day; none: null.
            api.MapGet("/Detail_Commande_Fournisseurs/Article/{article:long}/Depot/{depot:long}/date/{date}", (long article, long depot, string date) =>
            {
                var commandes = stores.Get("Commande_Fournisseurs")
                    .Where(c => !Holds(c, "Annule", "true") && Of(c, "Depot", depot) && DateOf(c, "Date_Livraison")?.Date >= Day(date))
                    .ToDictionary(Store.IdOf);
                var ligne = stores.Get("Detail_Commande_Fournisseurs")
                    .Where(d => Store.LongOf(d, "Article") == article && Store.LongOf(d, "Commande_Fournisseur") is long c && commandes.ContainsKey(c))
                    .OrderBy(d => DateOf(commandes[Store.LongOf(d, "Commande_Fournisseur").Value], "Date_Livraison")).FirstOrDefault();
                if (ligne != null)
                {
                    var commande = commandes[Store.LongOf(ligne, "Commande_Fournisseur").Value];
                    ligne["MappedInformation_Commande_Fournisseur"] = commande["Numero"]?.DeepClone();
                    ligne["MappedInformation_Date_Livraison_Commande_Fournisseur"] = commande["Date_Livraison"]?.DeepClone();
                }
                return OneOrNull(ligne);
            });

            // Detail_Contrat_AchatDataStore: the purchase contract lines of the article (the sales
            // contract's purchase history), of the article for the client (the line's Client, else
            // its contract's), and those as light rows, each with its contract's number, labels,
            // client and dates.
            api.MapGet("/Detail_Contrat_Achats/Article/{article:long}", (long article) => LignesContratAchat(stores, article, null));
            api.MapGet("/Detail_Contrat_Achats/Article/{article:long}/{client:long}", (long article, long client) => LignesContratAchat(stores, article, client));
            api.MapGet("/Detail_Contrat_Achats/Article/{article:long}/Light/{client:long}", (long article, long client) => LignesContratAchat(stores, article, client));

            // Contrat_AchatDataStore.GetViewItemAsync and Detail_Contrat_AchatDataStore.GetViewItemAsync (a
            // customer order's save warns of a line whose purchase contract is no longer valid or whose
            // purchase contract line has too little left): the contract with MappedInformation_Valide, its
            // Statut_Contrat's Valide; the line with Qte_Restante (DetailContratAchatView).
            // FournisseurDataStore.GetContrat_AchatsAsync (the supplier order's contract import keeps the
            // valid ones) likewise.
            JsonObject ContratAchatView(JsonObject contrat)
            {
                contrat["MappedInformation_Valide"] = Holds(stores.Get("Statut_Contrats").Find(Store.LongOf(contrat, "Statut_Contrat") ?? 0) ?? new JsonObject(), "Valide", "true");
                return contrat;
            }
            api.MapGet("/Contrats_Achat/List/{id:long}", (long id) =>
                stores.Get("Contrats_Achat").Find(id) is JsonObject contrat ? JsonText(ContratAchatView(contrat)) : NotFound("Contrats_Achat", id));
            api.MapGet("/Fournisseurs/{id:long}/Contrat_Achats", (long id) =>
                JsonText(new JsonArray(stores.Get("Contrats_Achat").Where(c => Store.LongOf(c, "Fournisseur") == id).Select(ContratAchatView).ToArray<JsonNode>())));
            // The line (DetailContratAchatView) is also what GetItemsFromMasterAsync answers to the
            // customer order's supplier order generation (its contract's Date_Fin against the delivery).
            api.MapGet("/Detail_Contrat_Achats/List/{id:long}", (long id) =>
                stores.Get("Detail_Contrat_Achats").Find(id) is JsonObject ligne ? JsonText(DetailContratAchatView(stores, ligne)) : NotFound("Detail_Contrat_Achats", id));
            // Contrat_AchatDataStore.GetDetails_Commande_FournisseurAsync and GetDetails_Contrat_VenteAsync
            // (counted by the purchase contracts page before a deletion): the supplier order lines and
            // sales contract lines taken from one of the contract's lines (their Detail_Contrat_Achat).
            foreach (var (child, res) in new[] { ("Details_Commande_Fournisseur", "Detail_Commande_Fournisseurs"), ("Details_Contrat_Vente", "Detail_Contrat_Ventes") })
                api.MapGet("/Contrats_Achat/{id:long}/" + child, (long id) =>
                {
                    var lignes = stores.Get("Detail_Contrat_Achats").Where(d => Store.LongOf(d, "Contrat_Achat") == id).Select(Store.IdOf).ToHashSet();
                    return JsonText(new JsonArray(stores.Get(res).Where(d => Store.LongOf(d, "Detail_Contrat_Achat") is long l && lignes.Contains(l)).ToArray<JsonNode>()));
                });
            // Contrat_AchatDataStore.GetDetails_Contrat_AchatAsync (the supplier order's contract import
            // keeps the lines with a quantity left): the contract's lines likewise.
            api.MapGet("/Contrats_Achat/{id:long}/Detail_Contrat_Achat", (long id) =>
                JsonText(new JsonArray(stores.Get("Detail_Contrat_Achats").Where(d => Store.LongOf(d, "Contrat_Achat") == id).Select(d => DetailContratAchatView(stores, d)).ToArray<JsonNode>())));

            // Detail_Facture_FournisseurDataStore.GetItemWithDetailCommandeFournisseurAsync (a claim's
            // supplier price): the last supplier invoice line of that order line; none: null.
            api.MapGet("/Detail_Facture_Fournisseurs/Detail_Commande_Fournisseur/{id:long}", (long id) =>
                OneOrNull(stores.Get("Detail_Facture_Fournisseurs").Where(d => Store.LongOf(d, "Detail_Commande_Fournisseur") == id).LastOrDefault()));

            // Enveloppe_DollarDataStore: the envelope's reservations; the supplier invoices paid from
            // it (Enveloppe_Dollar_Facture_Fournisseurs); the envelopes whose dates hold the day (an
            // empty bound: open) and not used up (EnveloppeDollarView's MappedInformation_Solde, the
            // balance the reservation form caps an amount to); the view list and one view by id (the
            // envelopes page; a reservation's envelope no longer listed; a free release of
            // reservations, refused above the envelope's MappedInformation_Solde_Financier).
            api.MapGet("/Enveloppe_Dollars/GetReservation_Dollars/{id:long}", (long id) => ReservationsDollar(stores, "Enveloppe_Dollar", id));
            api.MapGet("/Enveloppe_Dollars/GetFacture_Fournisseurs/{id:long}", (long id) =>
            {
                var factures = stores.Get("Enveloppe_Dollar_Facture_Fournisseurs").Where(e => Store.LongOf(e, "Enveloppe_Dollar") == id)
                    .Select(e => Store.LongOf(e, "Facture_Fournisseur")).ToHashSet();
                return JsonText(new JsonArray(stores.Get("Facture_Fournisseurs").Where(f => factures.Contains(Store.IdOf(f))).ToArray<JsonNode>()));
            });
            api.MapGet("/Enveloppe_Dollars/GetNonSoldeAndDateValideItems/{date}", (string date) =>
                JsonText(new JsonArray(stores.Get("Enveloppe_Dollars").Where(e => ValideLe(e, Day(date))).Select(e => EnveloppeDollarView(stores, e))
                    .Where(e => Number(e["MappedInformation_Solde"]) > 0).ToArray<JsonNode>())));
            api.MapGet("/Enveloppe_Dollars/List", () =>
                JsonText(new JsonArray(stores.Get("Enveloppe_Dollars").Where(e => true).Select(e => EnveloppeDollarView(stores, e)).ToArray<JsonNode>())));
            api.MapGet("/Enveloppe_Dollars/List/{id:long}", (long id) =>
                stores.Get("Enveloppe_Dollars").Find(id) is JsonObject e ? JsonText(EnveloppeDollarView(stores, e)) : NotFound("Enveloppe_Dollars", id));

            // Enveloppe_Dollar_Facture_FournisseurDataStore and Enveloppe_Dollar_Avoir_FournisseurDataStore
            // .GetItemsOfEnveloppeAsync: the envelope's invoice (credit note) links, with the invoice's
            // (credit note's) internal number and the envelope's number.
            api.MapGet("/Enveloppe_Dollar_Facture_Fournisseurs/Enveloppe/{id:long}", (long id) =>
                LiensEnveloppeDollar(stores, "Enveloppe_Dollar_Facture_Fournisseurs", "Facture_Fournisseur", id));
            api.MapGet("/Enveloppe_Dollar_Avoir_Fournisseurs/Enveloppe/{id:long}", (long id) =>
                LiensEnveloppeDollar(stores, "Enveloppe_Dollar_Avoir_Fournisseurs", "Avoir_Fournisseur", id));

            // Facture_FournisseurDataStore and Avoir_FournisseurDataStore (the number checks of the
            // invoice and credit note forms): the one of that internal number; the supplier's one of
            // that supplier number (the last one).
            api.MapGet("/Facture_Fournisseurs/GetWithNumero_Interne/{numero}", (string numero) =>
                PieceParNumero(stores, "Facture_Fournisseurs", "Numero_Interne", numero, null));
            api.MapGet("/Facture_Fournisseurs/GetWithNumero_Fournisseur/{numero}/{fournisseur:long}", (string numero, long fournisseur) =>
                PieceParNumero(stores, "Facture_Fournisseurs", "Numero_Fournisseur", numero, fournisseur));
            api.MapGet("/Avoir_Fournisseurs/GetWithNumero_Interne/{numero}", (string numero) =>
                PieceParNumero(stores, "Avoir_Fournisseurs", "Numero_Interne", numero, null));
            api.MapGet("/Avoir_Fournisseurs/GetWithNumero_Fournisseur/{numero}/{fournisseur:long}", (string numero, long fournisseur) =>
                PieceParNumero(stores, "Avoir_Fournisseurs", "Numero_Fournisseur", numero, fournisseur));

            // FournisseurDataStore.GetWithCode (the supplier code check): the supplier of that Code.
            api.MapGet("/Fournisseurs/Code_Fournisseur/{code}", (string code) =>
                OneOrNull(stores.Get("Fournisseurs").Where(f => Holds(f, "Code", code)).FirstOrDefault()));

            // Point_De_TermeDataStore.GetItemsOfOptionAsync: the term points of the dollar option.
            api.MapGet("/Point_De_Termes/Option/{id:long}", (long id) =>
                JsonText(new JsonArray(stores.Get("Point_De_Termes").Where(p => Store.LongOf(p, "Option_Dollar") == id).ToArray<JsonNode>())));

            // Prix_Achat_ArticleDataStore: the article's last purchase price (latest Date_Debut) and
            // its price in force that day (Date_Debut..Date_Fin, an empty end: open); none: null.
            api.MapGet("/Prix_Achat_Articles/Article/{id:long}/Last", (long id) =>
                OneOrNull(stores.Get("Prix_Achat_Articles").Where(p => Store.LongOf(p, "Article") == id)
                    .OrderBy(p => DateOf(p, "Date_Debut")).ThenBy(Store.IdOf).LastOrDefault()));
            api.MapGet("/Prix_Achat_Articles/Article/{id:long}/Date/{date}", (long id, string date) =>
                OneOrNull(PrixEnVigueur(stores.Get("Prix_Achat_Articles").Where(p => Store.LongOf(p, "Article") == id), Day(date))));

            // Prix_Euro_Kilo_Emballage_MateriauxDataStore.GetItemOfEmballage_MateriauxWithDateAsync:
            // the material's price per kilo in force that day, of the PRO kind asked.
            api.MapGet("/Prix_Euro_Kilo_Emballage_Materiauxs/Emballage_Materiaux/{id:long}/Date/{date}/PRO/{pro}", (long id, string date, string pro) =>
                OneOrNull(PrixEnVigueur(stores.Get("Prix_Euro_Kilo_Emballage_Materiauxs")
                    .Where(p => Store.LongOf(p, "Emballage_Materiaux") == id && Holds(p, "PRO", pro)), Day(date))));

            // Reservation_DollarDataStore: the reservations of a release; of an envelope.
            api.MapGet("/Reservation_Dollars/GetItemsOfDeblocage/{id:long}", (long id) => ReservationsDollar(stores, "Deblocage_Financier_Enveloppe", id));
            api.MapGet("/Reservation_Dollars/GetItemsOfEnveloppe/{id:long}", (long id) => ReservationsDollar(stores, "Enveloppe_Dollar", id));

            // Deblocage_Financier_EnveloppeDataStore.GetItemsOfEnveloppeAsync (the envelope form): the
            // envelope's releases, with its Euro/Dollar rate (Valeur_Euro_Devise) and their Solde, the
            // amount left once their reservations are taken (as the envelope's MappedInformation_Solde);
            // the view list and one view by id (the releases page, the release choice of a reservation,
            // which keeps those with a Solde above 0) likewise.
            JsonObject DeblocageView(JsonObject d)
            {
                d["MappedInformation_Enveloppe"] = stores.Get("Enveloppe_Dollars").Find(Store.LongOf(d, "Enveloppe_Dollar") ?? 0)?["Valeur_Euro_Devise"]?.DeepClone();
                d["Solde"] = Number(d["Montant"]) - stores.Get("Reservation_Dollars").Where(r => Store.LongOf(r, "Deblocage_Financier_Enveloppe") == Store.IdOf(d)).Sum(r => Number(r["Montant"]));
                return d;
            }
            api.MapGet("/Deblocage_Financier_Enveloppes/GetItemsOfEnveloppe/{id:long}", (long id) =>
                JsonText(new JsonArray(stores.Get("Deblocage_Financier_Enveloppes").Where(d => Store.LongOf(d, "Enveloppe_Dollar") == id).Select(DeblocageView).ToArray<JsonNode>())));
            api.MapGet("/Deblocage_Financier_Enveloppes/List", () =>
                JsonText(new JsonArray(stores.Get("Deblocage_Financier_Enveloppes").Where(d => true).Select(DeblocageView).ToArray<JsonNode>())));
            api.MapGet("/Deblocage_Financier_Enveloppes/List/{id:long}", (long id) =>
                stores.Get("Deblocage_Financier_Enveloppes").Find(id) is JsonObject d ? JsonText(DeblocageView(d)) : NotFound("Deblocage_Financier_Enveloppes", id));

            // TransporteurDataStore.GetTarif_TransportWhithTransporteur_Depart_Arrivee_FrancoAsync and
            // GetTarif_Transport_Demi_PaletteWhithTransporteur_Depart_ArriveeAsync (a transport order's
            // amount): the carrier's tariff of that departure and arrival valid at the date, for that many
            // pallets or half a pallet, the latest valid when several are (TarifsTransport); none: null.
            api.MapGet("/Transporteurs/{id:long}/Depart/{depart}/Arrivee/{arrivee}/Franco/{franco:int}/Date_Validite/{date}",
                (long id, string depart, string arrivee, int franco, string date) => OneOrNull(TarifsTransport(stores, id, depart, arrivee, franco, date).LastOrDefault()));
            api.MapGet("/Transporteurs/{id:long}/Depart/{depart}/Arrivee/{arrivee}/Date_Validite/{date}",
                (long id, string depart, string arrivee, string date) => OneOrNull(TarifsTransport(stores, id, depart, arrivee, null, date).LastOrDefault()));

            // Lines named by another resource: a carrier's tariffs (TransporteurDataStore.
            // GetTarif_TransportsNoViewAsync; FournisseurDataStore.GetTarif_TransportsAsync) and transport
            // orders (GetOrdre_TransportsAsync), the sales contract lines it carries as first or second leg
            // (GetDetail_Contrat_Vente_Transport1/2Async), the containers it forwards (GetTransitairesAsync),
            // a supplier's commercial follow-ups and groups (Entreprise), an article's purchase prices and
            // the links naming it as merchandise (ArticleDataStore.GetPrix_AchatsAsync,
            // GetArticle_MarchandisesAsync), an order line's invoice lines (Detail_Commande_FournisseurDataStore.
            // GetDetail_Facture_FournisseurAsync) and an invoice's credit note lines
            // (Facture_FournisseurDataStore.GetDetails_Avoir_FournisseurAsync).
            api.MapGet("/Transporteurs/{id:long}/Tarif_TransportsNoViews", (long id) => LinkedRecords(stores, "Tarif_Transports", "Transporteur", id));
            api.MapGet("/Fournisseurs/{id:long}/Tarif_Transports", (long id) => LinkedRecords(stores, "Tarif_Transports", "Transporteur", id));
            api.MapGet("/Fournisseurs/{id:long}/Ordre_Transports", (long id) => LinkedRecords(stores, "Ordre_Transports", "Transporteur", id));
            api.MapGet("/Fournisseurs/{id:long}/Detail_Contrat_Ventes_T1", (long id) => LinkedRecords(stores, "Detail_Contrat_Ventes", "Transporteur_1", id));
            api.MapGet("/Fournisseurs/{id:long}/Detail_Contrat_Ventes_T2", (long id) => LinkedRecords(stores, "Detail_Contrat_Ventes", "Transporteur_2", id));
            api.MapGet("/Fournisseurs/{id:long}/Conteneurs/Transitaires", (long id) => LinkedRecords(stores, "Conteneurs", "Transitaire", id));
            api.MapGet("/Fournisseurs/{id:long}/Suivi_Commercials", (long id) => LinkedRecords(stores, "Suivi_Commercials", "Entreprise", id));
            api.MapGet("/Fournisseurs/{id:long}/Groupes", (long id) => LinkedRecords(stores, "Groupes", "Entreprise", id));
            api.MapGet("/Articles/{id:long}/Prix_Achat", (long id) => LinkedRecords(stores, "Prix_Achat_Articles", "Article", id));
            api.MapGet("/Articles/{id:long}/Article_Article/Article_Marchandises", (long id) => LinkedRecords(stores, "Article_Articles", "Article_Marchandise", id));
            api.MapGet("/Detail_Commande_Fournisseurs/{id:long}/GetDetail_Facture_Fournisseur", (long id) => LinkedRecords(stores, "Detail_Facture_Fournisseurs", "Detail_Commande_Fournisseur", id));
            api.MapGet("/Facture_Fournisseurs/{id:long}/Details_Avoir_Fournisseur", (long id) => LinkedRecords(stores, "Avoir_Contenu_Fournisseurs", "Facture_Fournisseur", id));

            // Super_BudgetDataStore.GetBudgetsAsync: the budgets joined to it (Super_Budget_Budgets).
            api.MapGet("/Super_Budgets/{id:long}/Budgets", (long id) =>
                JsonText(new JsonArray(stores.Get("Super_Budget_Budgets").Where(j => Store.LongOf(j, "Super_Budget") == id)
                    .Select(j => stores.Get("Budgets").Find(Store.LongOf(j, "Budget") ?? 0)).Where(b => b != null).ToArray<JsonNode>())));

            // What is left to invoice: a supplier order's lines that no supplier invoice line names
            // (Commande_FournisseurDataStore.GetDetails_Commande_FournisseurToFactureAsync, a supplier
            // invoice's import), a carrier's transport orders that no transport invoice line names
            // (TransporteurDataStore.GetOrdre_TransportsNonFacturesAsync, a transport invoice's import).
            api.MapGet("/Commande_Fournisseurs/{id:long}/Detail_Commande_FournisseurToFacture", (long id) =>
                JsonText(new JsonArray(stores.Get("Detail_Commande_Fournisseurs").Where(l => Store.LongOf(l, "Commande_Fournisseur") == id
                    && !stores.Get("Detail_Facture_Fournisseurs").Where(f => Store.LongOf(f, "Detail_Commande_Fournisseur") == Store.IdOf(l)).Any()).ToArray<JsonNode>())));
            api.MapGet("/Transporteurs/{id:long}/Ordre_TransportsNonFactures", (long id) =>
                JsonText(new JsonArray(stores.Get("Ordre_Transports").Where(o => Store.LongOf(o, "Transporteur") == id
                    && !stores.Get("Detail_Facture_Fournisseur_Transports").Where(f => Store.LongOf(f, "Ordre_Transport") == Store.IdOf(o)).Any()).ToArray<JsonNode>())));

            // FournisseurDataStore.GetCommande_FournisseursWithPayeurAsync (a supplier invoice line's
            // orders): the orders of the supplier and of the suppliers whose paying account
            // (Compte_Payeur) is its Code.
            api.MapGet("/Fournisseurs/{id:long}/Commande_FournisseursWithPayeur", (long id) =>
            {
                var code = Text(stores.Get("Fournisseurs").Find(id)?["Code"]);
                var fournisseurs = stores.Get("Fournisseurs").Where(f => Store.IdOf(f) == id || (code != null && Text(f["Compte_Payeur"]) == code)).Select(Store.IdOf).ToHashSet();
                return JsonText(new JsonArray(stores.Get("Commande_Fournisseurs").Where(c => fournisseurs.Contains(Store.LongOf(c, "Fournisseur") ?? 0)).ToArray<JsonNode>()));
            });
        }

        /// <summary>
        /// The transport tariffs (Vue_Tarif_Transport_List) of that departure and arrival
        /// (Libelle_Depart, Libelle_Arrivee) valid at the date (Date_Validite..Date_Validite_Fin), of
        /// that carrier when one is given, oldest first, with the carrier's name: for a number of
        /// pallets, those with a tranche (Tarif_Transport_Tranches) of that Nombre_Palette, at its Prix;
        /// else those with a half-pallet price (Prix_Demi_Palette). Prix_Index is that price: the
        /// carrier's average diesel indexation (Indexation_Moyenne) is nowhere in the code.
        /// </summary>
        private static List<JsonObject> TarifsTransport(Stores stores, long? transporteur, string depart, string arrivee, int? franco, string date)
        {
            var day = Day(date);
            var tarifs = new List<JsonObject>();
            foreach (var tarif in stores.Get("Tarif_Transports").Where(t => Text(t["Libelle_Depart"]) == depart && Text(t["Libelle_Arrivee"]) == arrivee
                && DateOf(t, "Date_Validite")?.Date <= day && day <= DateOf(t, "Date_Validite_Fin")?.Date
                && (transporteur == null || Store.LongOf(t, "Transporteur") == transporteur)).OrderBy(t => DateOf(t, "Date_Validite")))
            {
                var tranche = franco == null ? null : stores.Get("Tarif_Transport_Tranches")
                    .Where(r => Store.LongOf(r, "Tarif_Transport") == Store.IdOf(tarif) && Store.LongOf(r, "Nombre_Palette") == franco).LastOrDefault();
                if (franco == null ? tarif["Prix_Demi_Palette"] == null : tranche == null)
                    continue;
                if (tranche != null)
                {
                    tarif["Prix"] = tranche["Prix"]?.DeepClone();
                    tarif["Nombre_Palette"] = franco;
                }
                tarif["Prix_Index"] = Number(tarif[franco == null ? "Prix_Demi_Palette" : "Prix"]);
                tarif["MappedInformation_Transporteur"] = stores.Get("Transporteurs").Find(Store.LongOf(tarif, "Transporteur") ?? 0)?["Raison_Sociale"]?.DeepClone();
                tarifs.Add(tarif);
            }
            return tarifs;
        }

        /// <summary>
        /// The articles the predicate keeps.
        /// </summary>
        private static IResult ArticlesAchat(Stores stores, Func<JsonObject, bool> predicate)
        {
            return JsonText(new JsonArray(stores.Get("Articles").Where(predicate).ToArray<JsonNode>()));
        }

        /// <summary>
        /// A request to act elsewhere (send, alert, make labels): recorded in Impressions with its
        /// kind and date, answered done.
        /// </summary>
        private static IResult EnvoiAchat(Stores stores, string envoi, JsonNode datas)
        {
            if (datas is not JsonObject contenu)
                return Error(StatusCodes.Status400BadRequest, "Un objet JSON est attendu");
            stores.Get("Impressions").Add(new JsonObject { ["Envoi"] = envoi, ["Contenu"] = contenu, ["Date"] = DateTime.Now });
            return Results.Json(true);
        }

        /// <summary>
        /// The supplier orders not cancelled that the predicate keeps (it sees the view's fields), as
        /// Vue_Commande_Fournisseur_List rows.
        /// </summary>
        private static IResult CommandesFournisseur(Stores stores, Func<JsonObject, bool> predicate)
        {
            return JsonText(new JsonArray(stores.Get("Commande_Fournisseurs").Where(c => !Holds(c, "Annule", "true"))
                .Select(c => CommandeFournisseurView(stores, c)).Where(predicate).ToArray<JsonNode>()));
        }

        /// <summary>
        /// A supplier order as Vue_Commande_Fournisseur_List: the stored record with its supplier,
        /// direct client and depot by name, the number and carrier of the transport order carrying
        /// it, Reste_A_Receptionner (its lines' quantity less that of the pallets received on it),
        /// MappedInformation_Facturee (a supplier invoice line names it or one of its lines), its
        /// supplier's Maritime (the containers' handling) and its depot's Direct and IsEchantillons.
        /// </summary>
        private static JsonObject CommandeFournisseurView(Stores stores, JsonObject commande)
        {
            var id = Store.IdOf(commande);
            var fournisseur = stores.Get("Fournisseurs").Find(Store.LongOf(commande, "Fournisseur") ?? 0);
            var depot = stores.Get("Depots").Find(Store.LongOf(commande, "Depot") ?? 0) ?? new JsonObject();
            commande["MappedInformation_Fournisseur"] = fournisseur?["Raison_Sociale"]?.DeepClone();
            commande["MappedInformation_Client_Direct"] = stores.Get("Clients").Find(Store.LongOf(commande, "Client_Direct") ?? 0)?["Raison_Sociale"]?.DeepClone();
            commande["MappedInformation_Depot"] = depot["Libelle"]?.DeepClone();
            var transport = stores.Get("Ordre_Transport_Contenus").Where(o => Store.LongOf(o, "Commande_Fournisseur") == id)
                .Select(o => stores.Get("Ordre_Transports").Find(Store.LongOf(o, "Ordre_Transport") ?? 0)).LastOrDefault(o => o != null);
            commande["MappedInformation_Ordre_Transport"] = transport?["Numero"]?.DeepClone();
            commande["MappedInformation_Transporteur"] = transport == null ? null
                : stores.Get("Transporteurs").Find(Store.LongOf(transport, "Transporteur") ?? 0)?["Raison_Sociale"]?.DeepClone();
            var lignes = stores.Get("Detail_Commande_Fournisseurs").Where(d => Store.LongOf(d, "Commande_Fournisseur") == id).ToList();
            commande["Reste_A_Receptionner"] = lignes.Sum(d => Number(d["Quantite"]))
                - stores.Get("Palettes").Where(p => Store.LongOf(p, "Commande_Fournisseur") == id).Sum(p => Number(p["Quantite"]));
            var ids = lignes.Select(Store.IdOf).ToHashSet();
            commande["MappedInformation_Facturee"] = stores.Get("Detail_Facture_Fournisseurs")
                .Where(f => Store.LongOf(f, "Commande_Fournisseur") == id || ids.Contains(Store.LongOf(f, "Detail_Commande_Fournisseur") ?? 0)).Any();
            commande["MappedInformation_Martime"] = fournisseur != null && Holds(fournisseur, "Maritime", "true");
            commande["MappedInformation_Depot_Direct"] = Holds(depot, "Direct", "true");
            commande["MappedInformation_Depot_Echantillon"] = Holds(depot, "IsEchantillons", "true");
            return commande;
        }

        /// <summary>
        /// The last day of the supplier's closure holding that day, null when it is open: its
        /// Fournisseur_Fermetures (one naming loading addresses holds only at those, when the
        /// address is known) and its own Date_Debut_Fermeture..Date_Fin_Fermeture.
        /// </summary>
        private static DateTime? FermetureFournisseur(Stores stores, long fournisseur, DateTime day, long? adresse)
        {
            Func<JsonObject, bool> atAdresse = f => adresse == null
                || stores.Get("Fournisseur_Fermeture_Adresses").Where(a => Store.LongOf(a, "Fournisseur_Fermeture") == Store.IdOf(f)).ToList() is var adresses
                    && (adresses.Count == 0 || adresses.Any(a => Store.LongOf(a, "Adresse") == adresse));
            var fins = stores.Get("Fournisseur_Fermetures").Where(f => Store.LongOf(f, "Fournisseur") == fournisseur && Covers(f, day) && atAdresse(f))
                .Select(f => DateOf(f, "Date_Fin")).ToList();
            var supplier = stores.Get("Fournisseurs").Find(fournisseur);
            if (supplier != null && DateOf(supplier, "Date_Debut_Fermeture")?.Date <= day && day <= DateOf(supplier, "Date_Fin_Fermeture")?.Date)
                fins.Add(DateOf(supplier, "Date_Fin_Fermeture"));
            return fins.Max()?.Date;
        }

        /// <summary>
        /// The purchase contract lines of the article (of the client when one is given: the line's
        /// Client, else its contract's) with their contract's number, labels, client name and dates.
        /// </summary>
        private static IResult LignesContratAchat(Stores stores, long article, long? client)
        {
            var lignes = new List<JsonObject>();
            foreach (var ligne in stores.Get("Detail_Contrat_Achats").Where(d => Store.LongOf(d, "Article") == article))
            {
                var contrat = stores.Get("Contrats_Achat").Find(Store.LongOf(ligne, "Contrat_Achat") ?? 0);
                var clientLigne = Store.LongOf(ligne, "Client") ?? (contrat == null ? null : Store.LongOf(contrat, "Client"));
                if (client != null && clientLigne != client)
                    continue;
                DetailContratAchatView(stores, ligne)["MappedInformation_Contrat_Achat_Client"] = stores.Get("Clients").Find(clientLigne ?? 0)?["Raison_Sociale"]?.DeepClone();
                lignes.Add(ligne);
            }
            return JsonText(new JsonArray(lignes.ToArray<JsonNode>()));
        }

        /// <summary>
        /// A purchase contract line as Vue_Detail_Contrat_Achat_List: the stored record with its
        /// contract's number, labels and dates, and Qte_Restante: its Quantite less that of the
        /// supplier order lines taken from it (Detail_Commande_Fournisseurs.Detail_Contrat_Achat).
        /// </summary>
        private static JsonObject DetailContratAchatView(Stores stores, JsonObject ligne)
        {
            var contrat = stores.Get("Contrats_Achat").Find(Store.LongOf(ligne, "Contrat_Achat") ?? 0) ?? new JsonObject();
            ligne["MappedInformation_Contrat_Achat"] = contrat["Numero"]?.DeepClone();
            ligne["MappedInformation_Contrat_Achat_Libelle"] = contrat["Libelle"]?.DeepClone();
            ligne["MappedInformation_Contrat_Achat_Libelle_Fournisseur"] = contrat["Libelle_Fournisseur"]?.DeepClone();
            ligne["MappedInformation_Contrat_Achat_Date_Debut"] = contrat["Date_Debut"]?.DeepClone();
            ligne["MappedInformation_Contrat_Achat_Date_Fin"] = contrat["Date_Fin"]?.DeepClone();
            ligne["Qte_Restante"] = Number(ligne["Quantite"])
                - stores.Get("Detail_Commande_Fournisseurs").Where(d => Store.LongOf(d, "Detail_Contrat_Achat") == Store.IdOf(ligne)).Sum(d => Number(d["Quantite"]));
            return ligne;
        }

        /// <summary>
        /// A supplier order line as Vue_Detail_Commande_Fournisseur_List: the stored record with
        /// Qte_A_Receptionner, its Quantite less that of the pallets received on it
        /// (Palettes.Detail_Commande_Fournisseur), and Qte_Reste_A_Facturer, less that of the supplier
        /// invoice lines of it (Detail_Facture_Fournisseurs.Detail_Commande_Fournisseur).
        /// </summary>
        private static JsonObject DetailCommandeFournisseurView(Stores stores, JsonObject ligne)
        {
            double Pris(string res) => stores.Get(res).Where(r => Store.LongOf(r, "Detail_Commande_Fournisseur") == Store.IdOf(ligne)).Sum(r => Number(r["Quantite"]));
            ligne["Qte_A_Receptionner"] = Number(ligne["Quantite"]) - Pris("Palettes");
            ligne["Qte_Reste_A_Facturer"] = Number(ligne["Quantite"]) - Pris("Detail_Facture_Fournisseurs");
            return ligne;
        }

        /// <summary>
        /// The links of a dollar envelope to supplier invoices or credit notes (piece: the linked
        /// record's property, its store being piece + "s"), with the piece's internal number and the
        /// envelope's number.
        /// </summary>
        private static IResult LiensEnveloppeDollar(Stores stores, string res, string piece, long id)
        {
            var lignes = stores.Get(res).Where(e => Store.LongOf(e, "Enveloppe_Dollar") == id).ToList();
            foreach (var ligne in lignes)
            {
                ligne["MappedInformation_" + piece] = stores.Get(piece + "s").Find(Store.LongOf(ligne, piece) ?? 0)?["Numero_Interne"]?.DeepClone();
                ligne["MappedInformation_Enveloppe_Dollar"] = stores.Get("Enveloppe_Dollars").Find(id)?["Numero"]?.DeepClone();
            }
            return JsonText(new JsonArray(lignes.ToArray<JsonNode>()));
        }

        /// <summary>
        /// The last supplier invoice or credit note whose property holds that number (of that
        /// supplier when one is given); none: null.
        /// </summary>
        private static IResult PieceParNumero(Stores stores, string res, string property, string numero, long? fournisseur)
        {
            return OneOrNull(stores.Get(res).Where(f => Holds(f, property, numero) && (fournisseur == null || Store.LongOf(f, "Fournisseur") == fournisseur)).LastOrDefault());
        }

        /// <summary>
        /// A dollar envelope as Vue_Enveloppe_Dollar_List: its Montant less that of its reservations
        /// (MappedInformation_Solde) and less that of its financial releases
        /// (MappedInformation_Solde_Financier, Deblocage_Financier_Enveloppes).
        /// </summary>
        private static JsonObject EnveloppeDollarView(Stores stores, JsonObject enveloppe)
        {
            double Pris(string res) => stores.Get(res).Where(r => Store.LongOf(r, "Enveloppe_Dollar") == Store.IdOf(enveloppe)).Sum(r => Number(r["Montant"]));
            enveloppe["MappedInformation_Solde"] = Number(enveloppe["Montant"]) - Pris("Reservation_Dollars");
            enveloppe["MappedInformation_Solde_Financier"] = Number(enveloppe["Montant"]) - Pris("Deblocage_Financier_Enveloppes");
            return enveloppe;
        }

        private static IResult ReservationsDollar(Stores stores, string property, long id)
        {
            return JsonText(new JsonArray(stores.Get("Reservation_Dollars").Where(r => Store.LongOf(r, property) == id).ToArray<JsonNode>()));
        }

        /// <summary>
        /// The price in force that day among those given (Date_Debut..Date_Fin, an empty bound:
        /// open), the latest started when several are; null when none is.
        /// </summary>
        private static JsonObject PrixEnVigueur(IEnumerable<JsonObject> prix, DateTime day)
        {
            return prix.Where(p => ValideLe(p, day)).OrderBy(p => DateOf(p, "Date_Debut")).ThenBy(Store.IdOf).LastOrDefault();
        }

        /// <summary>
        /// True when the record's Date_Debut..Date_Fin holds that day, an empty bound being open.
        /// </summary>
        private static bool ValideLe(JsonObject record, DateTime day)
        {
            return !(DateOf(record, "Date_Debut")?.Date > day) && !(DateOf(record, "Date_Fin")?.Date < day);
        }
    }
}
