// Stand-in for the product's REST server (not in the first commit): the special routes of the
// stock and warehouse pages, forms and windows (pallets, lots, free addresses, stock at a date,
// traceability, inventories, label validation, pallet reservations, the preparation's pallets
// and docks), each computed from the stores.
// A pallet holds its Quantite from its Date_Reception on (the entry the Palettes page shows),
// plus the Mouvement_Internes that bring quantity into it (Palette_IN), less those that take
// quantity out of it (Palette_OUT) and the Preparation_Contenus picked from it; a movement whose
// two pallets are the same one (a move of the pallet) changes no quantity.
using System;
using System.Collections.Generic;
using System.Globalization;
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
        /// An event of a pallet: its entry, an internal movement or a preparation picked from it;
        /// Quantite is negative when it leaves the pallet.
        /// </summary>
        private sealed record StockEvent(string Evenement, DateTime? Date, double Quantite, long? DepotIn, long? DepotOut, JsonObject Preparation, string Commentaire);

        private static void MapStockRoutes(RouteGroupBuilder api, Stores stores)
        {
            MapStockPaletteRoutes(api, stores);
            MapStockLotRoutes(api, stores);
            MapStockADateRoutes(api, stores);
            MapStockReservationRoutes(api, stores);
            MapStockInventaireRoutes(api, stores);

            // Palette_ItemsDataStoreCloud.GetItemsOfPaletteAsync: the items of the pallet, with its
            // number and their lot's.
            api.MapGet("/Palette_Itemss/ByIdPalette/{id:long}", (long id) =>
                JsonText(new JsonArray(stores.Get("Palette_Itemss").Where(r => Store.LongOf(r, "Palette") == id).Select(r =>
                {
                    r["MappedInformation_Palette"] = StockRef(stores, "Palettes", id, "Numero");
                    r["MappedInformation_Lot"] = StockRef(stores, "Lots", Store.LongOf(r, "Lot"), "Numero");
                    return r;
                }).ToArray<JsonNode>())));

            // Inventaire_Historique_Ecart_DLUO/LotDataStoreCloud.GetItemsOfInventaireAsync: the
            // discrepancies recorded for that inventory.
            api.MapGet("/Inventaire_Historique_Ecart_DLUOs/OfInventaire/{id:long}", (long id) =>
                JsonText(new JsonArray(stores.Get("Inventaire_Historique_Ecart_DLUOs").Where(r => Store.LongOf(r, "Inventaire") == id).ToArray<JsonNode>())));
            api.MapGet("/Inventaire_Historique_Ecart_Lots/OfInventaire/{id:long}", (long id) =>
                JsonText(new JsonArray(stores.Get("Inventaire_Historique_Ecart_Lots").Where(r => Store.LongOf(r, "Inventaire") == id).ToArray<JsonNode>())));

            // Validation_Etiquette_Controle_DetailDataStoreCloud.GetItemsOfValidation_EtiquetteAsync:
            // the control lines of the label validation for its first or second check (process 1
            // or 2: Validation_Etiquette1 or Validation_Etiquette2).
            api.MapGet("/Validation_Etiquette_Controle_Details/GetItemsOfValidation_Etiquette/{id:long}/{process:int}", (long id, int process) =>
                JsonText(new JsonArray(stores.Get("Validation_Etiquette_Controle_Details")
                    .Where(r => Store.LongOf(r, "Validation_Etiquette" + process) == id).ToArray<JsonNode>())));

            // Vue_Adresse_Depot_LibreDataStoreCloud: the free addresses (no pallet not used up on
            // them, as Adresse_Depots/IsLibre): all (GetItemsAsync), one by its id
            // (GetViewItemByIdentifiantAsync) or its full text (GetAtAdressAsync; none: 404, read as
            // null), those of a depot (GetAdressesWithDepotAsync).
            api.MapGet("/Vue_Adresse_Depot_Libre", () => JsonText(new JsonArray(StockAdressesLibres(stores, 0).ToArray<JsonNode>())));
            api.MapGet("/Vue_Adresse_Depot_Libre/{id:long}", (long id) =>
                StockAdressesLibres(stores, 0).FirstOrDefault(r => Store.IdOf(r) == id) is JsonObject found ? JsonText(found) : NotFound("Vue_Adresse_Depot_Libre", id));
            api.MapGet("/Vue_Adresse_Depot_Libre/GetAtAdress/{adresse}", (string adresse) =>
            {
                var found = StockAdressesLibres(stores, 0).FirstOrDefault(r => string.Equals(Text(r["MappedInformation_FullAdresse"]), adresse, StringComparison.OrdinalIgnoreCase));
                return found == null ? Error(StatusCodes.Status404NotFound, "Aucune adresse libre " + adresse) : JsonText(found);
            });
            api.MapGet("/Vue_Adresse_Depot_Libre/Depot/{depot:long}", (long depot) =>
                JsonText(new JsonArray(StockAdressesLibres(stores, depot).ToArray<JsonNode>())));

            // Adresse_DepotDataStoreCloud.GetDisponibleDepotFromDepotFirstSort (the preparation's
            // dock): the free addresses of that type in the depots listed, the first depot's first. A
            // dock (EnumTypeAdresseDepot.Quai, 1, the only type) has the dock's rangée code, the first
            // part of ConstCommon.LabelAdresseQuai ("QUAI-0-0"). None: null, on which the window takes
            // the depot's QUAI-0-0 address (ByCode below).
            api.MapGet("/Adresse_Depots/DisponibleDepotFromDepotFirstSort/{type:long}/{depots}", (long type, string depots) =>
            {
                var ordre = depots.Split(',').ToList();
                var quais = StockAdressesLibres(stores, 0).Where(r => type == 1 && Holds(r, "Code_Rangée", "QUAI") && ordre.Contains(Store.LongOf(r, "Depot").ToString()))
                    .OrderBy(r => ordre.IndexOf(Store.LongOf(r, "Depot").ToString())).ToArray<JsonNode>();
                return quais.Length == 0 ? Results.Text("null", "application/json") : JsonText(new JsonArray(quais));
            });

            // Adresse_DepotDataStoreCloud.GetViewItemAsync(Adresse_Depot): the depot's address of those
            // rangée, colonne and niveau codes, as Vue_Adresse_Depot_List; none: 404, read as null.
            api.MapGet("/Adresse_Depots/ByCode/{depot:long}/{rangee}/{colonne}/{niveau}", (long depot, string rangee, string colonne, string niveau) =>
            {
                var found = stores.Get("Adresse_Depots").Where(r => Store.LongOf(r, "Depot") == depot
                    && Holds(r, "Code_Rangée", rangee) && Holds(r, "Code_Colonne", colonne) && Holds(r, "Code_Niveau", niveau)).FirstOrDefault();
                return found == null ? Error(StatusCodes.Status404NotFound, "Aucune adresse " + string.Join("-", rangee, colonne, niveau) + " dans le dépôt " + depot)
                    : JsonText(StockAdresseView(stores, found));
            });

            // The internal movements into and out of a pallet (PaletteDataStoreCloud.GetMouvement_Interne_IN/
            // OUTAsync, the Palettes page's history), an address and a depot (their pages' deletion
            // checks): the Mouvement_Internes whose Palette_, Adresse_Depot_ or Depot_IN / _OUT is the id,
            // with the names of their type, depots, pallets and addresses.
            foreach (var sens in new[] { "IN", "OUT" })
            {
                api.MapGet("/Palettes/{id:long}/Mouvement_Interne_" + sens + "s", (long id) => StockMouvementsInternes(stores, "Palette_" + sens, id));
                api.MapGet("/Adresse_Depots/{id:long}/Detail_Mouvements_Interne_" + sens, (long id) => StockMouvementsInternes(stores, "Adresse_Depot_" + sens, id));
                api.MapGet("/Depots/{id:long}/Details_Mouvement_Interne_" + sens, (long id) => StockMouvementsInternes(stores, "Depot_" + sens, id));
            }

            // PaletteDataStoreCloud.GetInventaire_ContenuAsync: the inventory lines of the pallet,
            // which name it by its SSCC (its Numero).
            api.MapGet("/Palettes/{id:long}/Inventaire_Contenus", (long id) =>
            {
                var numero = Text(stores.Get("Palettes").Find(id)?["Numero"]);
                return JsonText(new JsonArray(stores.Get("Inventaire_Contenus").Where(c => numero != null && Text(c["SSCC"]) == numero).ToArray<JsonNode>()));
            });

            // Palette_ReservationDataStoreCloud.GetPalettesAsync: the pallets of the reservation
            // (Palette_Reservation_Palettes), as the stock lists read them.
            api.MapGet("/Palette_Reservations/{id:long}/Palettes", (long id) =>
                JsonText(new JsonArray(stores.Get("Palette_Reservation_Palettes").Where(l => Store.LongOf(l, "Palette_Reservation") == id)
                    .Select(l => stores.Get("Palettes").Find(Store.LongOf(l, "Palette") ?? 0)).Where(p => p != null).Select(p => (JsonNode)StockPaletteView(stores, p)).ToArray())));

            // DepotDataStoreCloud.GetDepot_ChargementsAsync / GetDepot_LivraisonsAsync (the depots
            // page's deletion check): the transport order contents loaded / delivered at the depot.
            api.MapGet("/Depots/{id:long}/Ordre_Transport_Contenu/Depot_Chargements", (long id) => LinkedRecords(stores, "Ordre_Transport_Contenus", "Depot_Chargement", id));
            api.MapGet("/Depots/{id:long}/Ordre_Transport_Contenu/Depot_Livraisons", (long id) => LinkedRecords(stores, "Ordre_Transport_Contenus", "Depot_Livraison", id));

            // PaletteDataStoreCloud.GetViewItemAsync (the preparation window's pallet to pick: a dock
            // address, a picking address, its lot's DLUO; the transformation, correction and supplier
            // return windows count in kilos or parcels): the pallet as StockPaletteView, with
            // MappedInformation_Unite_Vente_KG_Litre, the KG_Litre of its sales unit (else its article's).
            api.MapGet("/Palettes/List/{id:long}", (long id) =>
            {
                var palette = stores.Get("Palettes").Find(id);
                if (palette == null)
                    return NotFound("Palettes", id);
                var unite = Store.LongOf(palette, "Unite_Vente") ?? Store.LongOf(stores.Get("Articles").Find(Store.LongOf(palette, "Article") ?? 0) ?? new JsonObject(), "Unite_Vente");
                palette["MappedInformation_Unite_Vente_KG_Litre"] = StockRef(stores, "Unite_Ventes", unite, "KG_Litre");
                return JsonText(StockPaletteView(stores, palette));
            });
        }

        /// <summary>
        /// The internal movements whose property (Palette_IN, Depot_OUT ...) is the id, as
        /// Vue_Mouvement_Interne_List: with the names of their type, depots, pallets and addresses.
        /// </summary>
        private static IResult StockMouvementsInternes(Stores stores, string property, long id)
        {
            var mouvements = stores.Get("Mouvement_Internes").Where(m => Store.LongOf(m, property) == id).ToList();
            foreach (var m in mouvements)
            {
                m["MappedInformation_Type_Mouvement_Interne"] = StockRef(stores, "Type_Mouvement_Internes", Store.LongOf(m, "Type_Mouvement_Interne"), "Libelle");
                foreach (var sens in new[] { "IN", "OUT" })
                {
                    m["MappedInformation_Depot_" + sens] = StockRef(stores, "Depots", Store.LongOf(m, "Depot_" + sens), "Libelle");
                    m["MappedInformation_Palette_" + sens] = StockRef(stores, "Palettes", Store.LongOf(m, "Palette_" + sens), "Numero");
                    var adresse = stores.Get("Adresse_Depots").Find(Store.LongOf(m, "Adresse_Depot_" + sens) ?? 0);
                    m["MappedInformation_Adresse_Depot_" + sens] = adresse == null ? null : FullAdresse(stores, adresse);
                }
            }
            return JsonText(new JsonArray(mouvements.ToArray<JsonNode>()));
        }

        /// <summary>
        /// A counted line of an inventory and the stored pallet of its SSCC (null: none).
        /// </summary>
        private sealed record StockComptage(JsonObject Ligne, JsonObject Palette);

        /// <summary>
        /// The inventory form's comparisons and lot integration (InventaireDataStoreCloud). The
        /// counted lines are the inventory's Inventaire_Contenus naming a pallet (SSCC, with the
        /// Adresse_Depot, Article, Lot number, DLUO and Quantite_UVC the counting writes), each set
        /// against the stored pallet of that number; the stock is what the pallets hold
        /// (StockQuantites) at the end of the inventory day, as the form dates its corrections that
        /// day and the pallets it adds the day before. The _Light variants (a light inventory, whose
        /// corrections are dated now and which "needs not all the information") compare with the
        /// stock now and leave out a field the count left blank.
        /// </summary>
        private static void MapStockInventaireRoutes(RouteGroupBuilder api, Stores stores)
        {
            foreach (var light in new[] { false, true })
            {
                var suffixe = light ? "_Light" : "";
                // GetComparaison_Inventaire_ErrorLot[_Light]: a counted pallet whose lot number or DLUO
                // (which together name a lot) is not its stored lot's.
                api.MapGet("/Inventaires/{id:long}/Comparaison_Inventaire_ErrorLot" + suffixe, (long id) => StockComparaison(stores, id, light, (inventaire, comptages, quantites) =>
                    comptages.Where(c => c.Palette != null).Select(c => (c.Ligne, c.Palette, Lot: stores.Get("Lots").Find(Store.LongOf(c.Palette, "Lot") ?? 0) ?? new JsonObject()))
                        .Where(x => StockEcartDe(light, x.Ligne, "Lot", (Text(x.Ligne["Lot"]) ?? "") != (Text(x.Lot["Numero"]) ?? ""))
                            || StockEcartDe(light, x.Ligne, "DLUO", DateOf(x.Ligne, "DLUO")?.Date != DateOf(x.Lot, "Date_DLUO")?.Date))
                        .Select(x =>
                        {
                            var row = StockEcart(stores, Store.IdOf(x.Palette), Store.LongOf(x.Palette, "Article"), x.Palette["Numero"]);
                            row["AdresseDepot"] = StockAdresseTexte(stores, Store.LongOf(x.Palette, "Adresse_Depot"));
                            row["LotPreInventaire"] = x.Lot["Numero"]?.DeepClone();
                            row["LotPostInventaire"] = x.Ligne["Lot"]?.DeepClone();
                            row["DluoPreInventaire"] = x.Lot["Date_DLUO"]?.DeepClone();
                            row["DluoPostInventaire"] = x.Ligne["DLUO"]?.DeepClone();
                            return row;
                        })));

                // GetComparaison_Inventaire_ErrorAdresse[_Light]: a counted pallet found at another
                // address than its stored one (APRES: the address counted, where Valider moves it).
                api.MapGet("/Inventaires/{id:long}/Comparaison_Inventaire_ErrorAdresse" + suffixe, (long id) => StockComparaison(stores, id, light, (inventaire, comptages, quantites) =>
                    comptages.Where(c => c.Palette != null && StockEcartDe(light, c.Ligne, "Adresse_Depot", Store.LongOf(c.Ligne, "Adresse_Depot") != Store.LongOf(c.Palette, "Adresse_Depot")))
                        .Select(c =>
                        {
                            var row = StockEcart(stores, Store.IdOf(c.Palette), Store.LongOf(c.Palette, "Article"), c.Palette["Numero"]);
                            row["AdressePreInventaire"] = StockAdresseTexte(stores, Store.LongOf(c.Palette, "Adresse_Depot"));
                            row["AdressePostInventaire"] = StockAdresseTexte(stores, Store.LongOf(c.Ligne, "Adresse_Depot"));
                            row["NouvelIdAdresse_Depot"] = Store.LongOf(c.Ligne, "Adresse_Depot");
                            return row;
                        })));

                // GetComparaison_Inventaire_ErrorQuantite[_Light]: a counted pallet whose counted
                // quantity is not what it held (the difference, counted less held, is what Valider's
                // correction adds).
                api.MapGet("/Inventaires/{id:long}/Comparaison_Inventaire_ErrorQuantite" + suffixe, (long id) => StockComparaison(stores, id, light, (inventaire, comptages, quantites) =>
                    comptages.Where(c => c.Palette != null).Select(c => (c.Ligne, c.Palette, Avant: quantites.GetValueOrDefault(Store.IdOf(c.Palette)), Apres: Number(c.Ligne["Quantite_UVC"])))
                        .Where(x => StockEcartDe(light, x.Ligne, "Quantite_UVC", x.Apres != x.Avant))
                        .Select(x => StockEcartQuantite(stores, x.Palette, x.Avant, x.Apres))));
            }

            // GetComparaison_Inventaire_ErrorNouvellePalette: a counted SSCC no pallet holds, as
            // counted (Valider creates the pallet at its address).
            api.MapGet("/Inventaires/{id:long}/Comparaison_Inventaire_ErrorNouvellePalette", (long id) => StockComparaison(stores, id, false, (inventaire, comptages, quantites) =>
                comptages.Where(c => c.Palette == null).Select(c =>
                {
                    var row = StockEcart(stores, null, Store.LongOf(c.Ligne, "Article"), c.Ligne["SSCC"]);
                    row["Lot"] = c.Ligne["Lot"]?.DeepClone();
                    row["DLUO"] = c.Ligne["DLUO"]?.DeepClone();
                    row["QuantiteUVC"] = Number(c.Ligne["Quantite_UVC"]);
                    row["AdresseDepotId"] = Store.LongOf(c.Ligne, "Adresse_Depot");
                    row["AdresseDepot"] = StockAdresseTexte(stores, Store.LongOf(c.Ligne, "Adresse_Depot"));
                    return row;
                })));

            // GetComparaison_Inventaire_ErrorPalettePlusExistante: a pallet of the inventory's depot
            // in stock (not used up, holding stock then) that no line counts: counted 0, so Valider's
            // correction brings it down to zero.
            api.MapGet("/Inventaires/{id:long}/Comparaison_Inventaire_ErrorPalettePlusExistante", (long id) => StockComparaison(stores, id, false, (inventaire, comptages, quantites) =>
            {
                var comptes = comptages.Select(c => Text(c.Ligne["SSCC"])).ToHashSet();
                var depot = Store.LongOf(inventaire, "Depot");
                return stores.Get("Palettes").Where(p => depot != null && Store.LongOf(p, "Depot") == depot && !Holds(p, "Solde", "true")
                        && quantites.GetValueOrDefault(Store.IdOf(p)) > 0 && !comptes.Contains(Text(p["Numero"])))
                    .Select(p => StockEcartQuantite(stores, p, quantites[Store.IdOf(p)], 0));
            }));

            // IntegrerComparaison_Inventaire_ErrorLotAsync (Valider of the lot discrepancies): each
            // row's pallet takes the counted lot (a blank number or DLUO keeps the stored one): the
            // lot of its article of that number and DLUO, added when there is none; a change of number
            // or DLUO is recorded in Inventaire_Historique_Ecart_Lots / _DLUOs, whose pallets the
            // inventories page reprints labels of. True when every row's pallet was found.
            api.MapPost("/Inventaires/{id:long}/IntegrerComparaison_Inventaire_ErrorLot", async (long id, HttpRequest request) =>
            {
                var erreurs = ReadList(await ReadBody(request));
                if (erreurs == null)
                    return Error(StatusCodes.Status400BadRequest, "Une liste d'objets JSON est attendue");
                if (stores.Get("Inventaires").Find(id) == null)
                    return NotFound("Inventaires", id);
                var toutes = true;
                foreach (var erreur in erreurs)
                {
                    var palette = stores.Get("Palettes").Find(Store.LongOf(erreur, "PaletteId") ?? 0);
                    if (palette == null)
                    {
                        toutes = false;
                        continue;
                    }
                    var avant = stores.Get("Lots").Find(Store.LongOf(palette, "Lot") ?? 0) ?? new JsonObject();
                    var numero = string.IsNullOrEmpty(Text(erreur["LotPostInventaire"])) ? Text(avant["Numero"]) : Text(erreur["LotPostInventaire"]);
                    var dluo = DateOf(erreur, "DluoPostInventaire") ?? DateOf(avant, "Date_DLUO");
                    var article = Store.LongOf(palette, "Article");
                    var lot = stores.Get("Lots").Where(l => Store.LongOf(l, "Article") == article && Text(l["Numero"]) == numero && DateOf(l, "Date_DLUO")?.Date == dluo?.Date).FirstOrDefault();
                    palette["Lot"] = lot != null ? Store.IdOf(lot) : stores.Get("Lots").Add(new JsonObject
                    {
                        ["Numero"] = numero,
                        ["Article"] = article,
                        ["Date_DLUO"] = StockDate(dluo),
                        ["Fournisseur"] = Store.LongOf(stores.Get("Articles").Find(article ?? 0) ?? new JsonObject(), "Fournisseur") ?? 0,
                        ["Solde"] = false,
                    });
                    stores.Get("Palettes").Put(Store.IdOf(palette), palette);
                    var ligne = stores.Get("Inventaire_Contenus").Where(l => Store.LongOf(l, "Inventaire") == id && Text(l["SSCC"]) == Text(palette["Numero"])).Select(Store.IdOf).FirstOrDefault();
                    void Ecart(string res, string champ, JsonNode valeurAvant, JsonNode valeurApres) => stores.Get(res).Add(new JsonObject
                    {
                        ["Inventaire"] = id, ["Inventaire_Contenu"] = ligne, ["Palette"] = Store.IdOf(palette), [champ + "Avant"] = valeurAvant, [champ + "Apres"] = valeurApres,
                    });
                    if (numero != Text(avant["Numero"]))
                        Ecart("Inventaire_Historique_Ecart_Lots", "Lot", avant["Numero"]?.DeepClone(), numero);
                    if (DateOf(avant, "Date_DLUO") is DateTime dluoAvant && dluo?.Date != dluoAvant.Date)
                        Ecart("Inventaire_Historique_Ecart_DLUOs", "DLUO", StockDate(dluoAvant), StockDate(dluo));
                }
                return Results.Json(toutes);
            });
        }

        /// <summary>
        /// The rows a comparison computes from the inventory, its counted lines (StockComptage) and
        /// what each pallet holds at the moment compared (see MapStockInventaireRoutes); an unknown
        /// inventory: 404 (read as no row).
        /// </summary>
        private static IResult StockComparaison(Stores stores, long id, bool light, Func<JsonObject, List<StockComptage>, Dictionary<long, double>, IEnumerable<JsonObject>> ecarts)
        {
            var inventaire = stores.Get("Inventaires").Find(id);
            if (inventaire == null)
                return NotFound("Inventaires", id);
            var jour = DateOf(inventaire, "Date_Inventaire");
            var quantites = StockQuantites(stores, light || jour == null ? DateTime.MaxValue : jour.Value.Date.AddDays(1));
            var palettes = stores.Get("Palettes").Where(p => true).ToLookup(p => Text(p["Numero"]));
            var comptages = stores.Get("Inventaire_Contenus").Where(l => Store.LongOf(l, "Inventaire") == id && !string.IsNullOrEmpty(Text(l["SSCC"])))
                .Select(l => new StockComptage(l, palettes[Text(l["SSCC"])].OrderBy(p => Holds(p, "Solde", "true")).FirstOrDefault())).ToList();
            return JsonText(new JsonArray(ecarts(inventaire, comptages, quantites).ToArray<JsonNode>()));
        }

        /// <summary>
        /// True when the counted field differs from the stored value; in a light comparison a field
        /// the count left blank differs from nothing.
        /// </summary>
        private static bool StockEcartDe(bool light, JsonObject ligne, string champ, bool differe)
        {
            return differe && !(light && string.IsNullOrEmpty(ligne[champ]?.ToString()));
        }

        /// <summary>
        /// A comparison row's pallet, article (its code and label) and SSCC.
        /// </summary>
        private static JsonObject StockEcart(Stores stores, long? palette, long? article, JsonNode sscc)
        {
            return new JsonObject
            {
                ["PaletteId"] = palette,
                ["ArticleId"] = article,
                ["CodeArticle"] = StockRef(stores, "Articles", article, "Code_Article"),
                ["LibelleArticle"] = StockRef(stores, "Articles", article, "Libelle_Long"),
                ["SSCC"] = sscc?.DeepClone(),
            };
        }

        /// <summary>
        /// A quantity row (Comparaison_Inventaire_ErrorQuantite, _ErrorPalettePlusExistante): the
        /// pallet at its address, what it held, what was counted and the difference (counted less held).
        /// </summary>
        private static JsonObject StockEcartQuantite(Stores stores, JsonObject palette, double avant, double apres)
        {
            var row = StockEcart(stores, Store.IdOf(palette), Store.LongOf(palette, "Article"), palette["Numero"]);
            row["AdresseDepot"] = StockAdresseTexte(stores, Store.LongOf(palette, "Adresse_Depot"));
            row["QuantitePreInventaire"] = avant;
            row["QuantitePostInventaire"] = apres;
            row["DifferenceQuantite"] = apres - avant;
            return row;
        }

        /// <summary>
        /// The full text of the address of that id, null when there is none.
        /// </summary>
        private static string StockAdresseTexte(Stores stores, long? id)
        {
            var adresse = stores.Get("Adresse_Depots").Find(id ?? 0);
            return adresse == null ? null : FullAdresse(stores, adresse);
        }

        /// <summary>
        /// The routes of the pallet reservations (Palette_Reservations, their pallets and clients)
        /// and of the preparation window's pallet lists.
        /// </summary>
        private static void MapStockReservationRoutes(RouteGroupBuilder api, Stores stores)
        {
            // Palette_ReservationDataStoreCloud.GetVue_Palette_Reservation_List_By_PaletteAsync: every
            // reservation row by pallet (StockReservations).
            api.MapGet("/Palette_Reservations/GetVue_Palette_Reservation_List_By_Palette", () =>
                JsonText(new JsonArray(StockReservations(stores).ToArray<JsonNode>())));

            // Vue_Palette_Reservation_List_By_PaletteDataStoreCloud.GetPalettesFromArticlesFromClientAsync
            // and CountPalettesFromArticlesFromClientAsync: the rows of the articles listed ("1,2") for
            // that client (0: the open reservations), of that pallet only (0: any); their number.
            api.MapGet("/Vue_Palette_Reservation_List_By_Palette/FromArticlesFromClient/{client:long}/{articles}/{palette:long}", (long client, string articles, long palette) =>
                JsonText(new JsonArray(StockReservationsOf(stores, client, articles, palette).ToArray<JsonNode>())));
            api.MapGet("/Vue_Palette_Reservation_List_By_Palette/CountFromArticlesFromClient/{client:long}/{articles}/{palette:long}", (long client, string articles, long palette) =>
                Results.Json(StockReservationsOf(stores, client, articles, palette).Count()));

            // Palette_ReservationDataStoreCloud.GetQteReserveParDautresClientsAsync (an order line's
            // stock check takes it off what is available): what the article's pallets not used up and
            // reserved for other clients (StockReserveeAutres) hold.
            api.MapGet("/Palette_Reservations/GetQteReserveParDautresClients/{article:long}/Client/{client:long}", (long article, long client) =>
            {
                var reservations = StockReservations(stores);
                return Results.Json(stores.Get("Palettes").Where(r => Store.LongOf(r, "Article") == article && !Holds(r, "Solde", "true")
                    && StockReserveeAutres(reservations, Store.IdOf(r), client)).Sum(r => Number(r["Quantite_Restante"])));
            });

            // PaletteDataStoreCloud (the preparation window): GetListPalettesFromArticle, the
            // article's pallets not used up; GetPalettesFromArticlesAsync, those of the articles listed
            // that the client may take (not reserved for other clients); GetFirstsPaletteWithAdresse_DepotAsync,
            // the first pallet not used up of each address (as GetFirstWithAdresse_Depot).
            api.MapGet("/Palettes/FromArticle/{article:long}", (long article) =>
                StockPalettes(stores, r => Store.LongOf(r, "Article") == article && !Holds(r, "Solde", "true")));
            api.MapGet("/Palettes/FromArticles/{client:long}/{articles}", (long client, string articles) =>
            {
                var ids = QualityIds(articles);
                var reservations = StockReservations(stores);
                return StockPalettes(stores, r => ids.Contains(Store.LongOf(r, "Article") ?? 0) && !Holds(r, "Solde", "true")
                    && !StockReserveeAutres(reservations, Store.IdOf(r), client));
            });
            api.MapGet("/Palettes/GetFirstsWithAdresse_Depot", () =>
                JsonText(new JsonArray(stores.Get("Palettes").Where(r => !Holds(r, "Solde", "true") && Store.LongOf(r, "Adresse_Depot") != null)
                    .GroupBy(r => Store.LongOf(r, "Adresse_Depot")).Select(g => (JsonNode)StockPaletteView(stores, g.First())).ToArray())));
        }

        /// <summary>
        /// The routes of PaletteDataStoreCloud that find pallets or list them.
        /// </summary>
        private static void MapStockPaletteRoutes(RouteGroupBuilder api, Stores stores)
        {
            // GetViewLightStockItemsOfDepotAndSoldeOrNotAsync (the Palettes and sample library
            // pages): the pallets of the depot (0: any). Both pages send "solde" for their default
            // list, the pallets in stock (their box of used-up pallets unticked), and "nonsolde" for
            // the used-up ones; momOnly keeps the pallets whose record says MOM product.
            api.MapGet("/Palettes/GetViewLightStockItemsOfDepotAndSoldeOrNot/{depot:long}/{solde}/{mom}", (long depot, string solde, string mom) =>
                JsonText(new JsonArray(stores.Get("Palettes").Where(r => Of(r, "Depot", depot)
                        && Holds(r, "Solde", "true") == (solde == "nonsolde")
                        && (mom != "momOnly" || Holds(r, "MappedInformation_Produit_MOM", "true")))
                    .Select(r => StockPaletteView(stores, r)).ToArray<JsonNode>())));

            // GetList_Light_Stock_Item (a row of those pages read again after an action): the route
            // carries an empty segment before the id ("GetList_Light_Stock_Item//5").
            api.MapGet("/Palettes/GetList_Light_Stock_Item/{*id}", (string id) =>
                StockPaletteOne(stores, long.TryParse(id?.Trim('/'), out var value) ? r => Store.IdOf(r) == value : r => false, id));

            // TestSSCCDisponibleAsync: the SSCC is free when no pallet holds it as its number (a
            // blank one, sent as "empty", is not).
            api.MapGet("/Palettes/TestSSCCDisponible/{sscc}", (string sscc) =>
                Results.Json(sscc != "empty" && !stores.Get("Palettes").Where(r => Text(r["Numero"]) == sscc).Any()));

            // GetPaletteWithNumero: the pallet of that number; GetPaletteFullWithSSCC: the pallet of
            // that number in that depot, with the fields of its article it does not hold itself
            // (Vue_Palette_List is a Palette, so a Base_Article); none: 404, read as null.
            api.MapGet("/Palettes/GetWithNumero/{numero}", (string numero) =>
                StockPaletteOne(stores, r => Text(r["Numero"]) == numero, numero));
            api.MapGet("/Palettes/GetFullWithSSCC/{numero}/{depot:long}", (string numero, long depot) =>
            {
                var palette = stores.Get("Palettes").Where(r => Text(r["Numero"]) == numero && Store.LongOf(r, "Depot") == depot).FirstOrDefault();
                if (palette == null)
                    return Error(StatusCodes.Status404NotFound, "Aucune palette " + numero + " dans le dépôt " + depot);
                foreach (var field in stores.Get("Articles").Find(Store.LongOf(palette, "Article") ?? 0) ?? new JsonObject())
                    if (field.Key != Store.IdName && field.Value != null && palette[field.Key] == null)
                        palette[field.Key] = field.Value.DeepClone();
                return JsonText(StockPaletteView(stores, palette));
            });

            // GetFirstPaletteWithAdresse_DepotAsync: the first pallet not used up on that address.
            api.MapGet("/Palettes/GetFirstWithAdresse_Depot/{adresse:long}", (long adresse) =>
                StockPaletteOne(stores, r => !Holds(r, "Solde", "true") && Store.LongOf(r, "Adresse_Depot") == adresse, adresse.ToString()));

            // GetFirstPaletteEchangeableAsync (the preparation's pallet choice, a pallet reserved for
            // another client): the first pallet that can take its place in the reservation, of the
            // same article and depot, not used up nor blocked, reserved for nobody and holding no
            // less (the window's own swap rule: the pallet left in a reservation holds no less than
            // the one taken).
            api.MapGet("/Palettes/GetFirstPaletteEchangeable/{id:long}", (long id) =>
            {
                var palette = stores.Get("Palettes").Find(id);
                var reservees = stores.Get("Palette_Reservation_Palettes").Where(r => true).Select(r => Store.LongOf(r, "Palette")).ToHashSet();
                return StockPaletteOne(stores, r => palette != null && Store.IdOf(r) != id && !reservees.Contains(Store.IdOf(r))
                    && Store.LongOf(r, "Article") == Store.LongOf(palette, "Article") && Store.LongOf(r, "Depot") == Store.LongOf(palette, "Depot")
                    && StockDisponible(r, true) && Number(r["Quantite_Restante"]) >= Number(palette["Quantite_Restante"]), id.ToString());
            });

            // GetPalettesWithAvoir_Contenu_ClientAsync: the pallets the client's return put back in
            // stock (their Avoir_Contenu_Client).
            api.MapGet("/Palettes/GetItemsOfAvoir_Contenu_Client/{id:long}", (long id) =>
                StockPalettes(stores, r => Store.LongOf(r, "Avoir_Contenu_Client") == id));

            // GetPalettesForPreparationAsync: the pallets of the article not used up, the blocked
            // ones (Bloque, Bloque_Qualite) only withBloque; ...AndDLUOMiniAsync: of those, the ones
            // whose lot's DLUO is on or after the day given.
            api.MapGet("/Palettes/GetForPreparation/{article:long}/{bloque}", (long article, string bloque) =>
                StockPalettes(stores, r => Store.LongOf(r, "Article") == article && StockDisponible(r, bloque == "withoutBloque")));
            api.MapGet("/Palettes/GetPalettesForPreparationAndDLUOMini/{article:long}/{dluo}/{bloque}", (long article, string dluo, string bloque) =>
                StockPalettes(stores, r => Store.LongOf(r, "Article") == article && StockDisponible(r, bloque == "withoutBloque")
                    && DateOf(stores.Get("Lots").Find(Store.LongOf(r, "Lot") ?? 0) ?? new JsonObject(), "Date_DLUO")?.Date >= Day(dluo)));

            // GetPaletteMaxWithNumeroSepal: of the pallets numbered by the company (the prefix
            // 0357498 that Generation_SSCC builds its numbers on), the one of the highest number.
            api.MapGet("/Palettes/GetMaxWithNumeroSepalLight", () =>
            {
                var max = stores.Get("Palettes").Where(r => (Text(r["Numero"]) ?? "").StartsWith("0357498", StringComparison.Ordinal))
                    .OrderBy(r => Text(r["Numero"]), StringComparer.Ordinal).LastOrDefault();
                return max == null ? Error(StatusCodes.Status404NotFound, "Aucune palette numérotée 0357498") : JsonText(StockPaletteView(stores, max));
            });

            // GetTracabilitesAsync / GetTracabilitesRapideAsync (the traceability page): the events
            // of every pallet (StockEvents) with its article, lot, supplier and, for a preparation,
            // the client's order, invoices and delivery date, kept when they hold every criterion
            // given: the texts (lot, article code, SSCC, supplier order, client credit note, client
            // order, client invoice, article label, client, supplier; "EMPTY": none) contained in
            // the row's, the client's delivery date within the dates, the lot's DLUO on the day
            // (1950-01-01: none).
            const string criteres = "/{lot}/{code}/{sscc}/{cdefou}/{avoir}/{cdecli}/{facture}/{libelle}/{client}/{fournisseur}/{debut}/{fin}/{ddm}";
            var tracabilites = (string lot, string code, string sscc, string cdefou, string avoir, string cdecli, string facture, string libelle, string client, string fournisseur, string debut, string fin, string ddm) =>
            {
                var textes = new[] { lot, code, sscc, cdefou, avoir, cdecli, facture, libelle, client, fournisseur };
                DateTime aucune = new DateTime(1950, 1, 1), from = Day(debut), to = Day(fin), dluo = Day(ddm);
                return JsonText(new JsonArray(StockTracabilites(stores).Where(t =>
                    textes.Select((c, i) => c == "EMPTY" || (t.Keys[i] ?? "").Contains(c, StringComparison.OrdinalIgnoreCase)).All(x => x)
                    && (from == aucune || DateOf(t.Row, "DateLivraisonClient")?.Date >= from)
                    && (to == aucune || DateOf(t.Row, "DateLivraisonClient")?.Date <= to)
                    && (dluo == aucune || DateOf(t.Row, "dluo")?.Date == dluo)).Select(t => t.Row).ToArray<JsonNode>()));
            };
            api.MapGet("/Palettes/Tracabilites" + criteres, tracabilites);
            api.MapGet("/Palettes/TracabilitesRapide" + criteres, tracabilites);
        }

        /// <summary>
        /// The routes of LotDataStoreCloud: a lot is in stock while one of its pallets is not used up.
        /// </summary>
        private static void MapStockLotRoutes(RouteGroupBuilder api, Stores stores)
        {
            // GetViewItemsNonSoldesAsync (the Lots page): the lots in stock.
            api.MapGet("/Lots/GetViewItemsNonSoldes", () =>
                StockLots(stores, r => StockLotPalettes(stores, r, _ => true).Any()));

            // GetItemWithNumeroAsync: the lot of that number ("0": none), supplier, article and DLUO
            // day; none: 404, read as null.
            api.MapGet("/Lots/Numero/{numero}/Fournisseur/{fournisseur:long}/Article/{article:long}/DLUO/{dluo}", (string numero, long fournisseur, long article, string dluo) =>
            {
                var lot = stores.Get("Lots").Where(r => (string.IsNullOrEmpty(Text(r["Numero"])) ? "0" : Text(r["Numero"])) == numero
                    && Store.LongOf(r, "Fournisseur") == fournisseur && Store.LongOf(r, "Article") == article && DateOf(r, "Date_DLUO")?.Date == Day(dluo)).FirstOrDefault();
                return lot == null ? Error(StatusCodes.Status404NotFound, "Aucun lot " + numero) : JsonText(StockLotView(stores, lot));
            });

            // GetLotsBloqueAsync (a customer order line short of stock): the article's lots in stock
            // on a blocked pallet (Bloque, Bloque_Qualite).
            api.MapGet("/Lots/GetLotsBloque/{article:long}", (long article) =>
                StockLots(stores, r => Store.LongOf(r, "Article") == article && StockLotPalettes(stores, r, p => !StockDisponible(p, true)).Any()));

            // GetPremiereDLUODispoAsync: the earliest DLUO of the article's lots in stock on a pallet
            // not blocked; null when there is none.
            api.MapGet("/Lots/GetPremiereDLUODispo/{article:long}", (long article) =>
            {
                var dluo = stores.Get("Lots").Where(r => Store.LongOf(r, "Article") == article && StockLotPalettes(stores, r, p => StockDisponible(p, true)).Any())
                    .Select(r => DateOf(r, "Date_DLUO")).Where(d => d != null).Min();
                return dluo == null ? Results.Text("null", "application/json") : Results.Json(StockDate(dluo));
            });

            // GetLotWithDetail_Commande_ClientAsync (an analysis report): the lots of the pallets
            // picked for that customer order line.
            api.MapGet("/Lots/GetLotWithDetail_Commande_Client/{detail:long}", (long detail) =>
            {
                var lots = stores.Get("Preparation_Contenus").Where(p => Store.LongOf(p, "Detail_Commande_Client") == detail).Select(p => Store.LongOf(p, "Lot")).ToHashSet();
                return StockLots(stores, r => lots.Contains(Store.IdOf(r)));
            });
        }

        /// <summary>
        /// The routes of the stock at a date: pallets (PaletteDataStoreCloud), articles
        /// (Vue_Stock_Articles_ListDataStoreCloud) and the pallets' movements between two dates.
        /// </summary>
        private static void MapStockADateRoutes(RouteGroupBuilder api, Stores stores)
        {
            // GetVue_Stock_Palette_A_DateAsync: the pallets holding stock at the end of that day,
            // with their quantity then, their entry (as the Palettes page names it) and cost.
            api.MapGet("/Palettes/Vue_Stock_Palette_A_Date/{date}", (string date) =>
            {
                var quantites = StockQuantites(stores, Day(date).AddDays(1));
                return JsonText(new JsonArray(stores.Get("Palettes").Where(r => quantites.GetValueOrDefault(Store.IdOf(r)) > 0).Select(r =>
                {
                    var article = stores.Get("Articles").Find(Store.LongOf(r, "Article") ?? 0) ?? new JsonObject();
                    var lot = stores.Get("Lots").Find(Store.LongOf(r, "Lot") ?? 0) ?? new JsonObject();
                    var adresse = stores.Get("Adresse_Depots").Find(Store.LongOf(r, "Adresse_Depot") ?? 0);
                    var quantite = quantites.GetValueOrDefault(Store.IdOf(r));
                    return (JsonNode)new JsonObject
                    {
                        ["idPalette"] = Store.IdOf(r),
                        ["DEPOT"] = StockRef(stores, "Depots", Store.LongOf(r, "Depot"), "Libelle"),
                        ["SSCC"] = r["Numero"]?.DeepClone(),
                        ["ADRESSE_DEPOT"] = adresse == null ? null : FullAdresse(stores, adresse),
                        ["CODE_ARTICLE"] = article["Code_Article"]?.DeepClone(),
                        ["DESIGNATION"] = article["Libelle_Long"]?.DeepClone(),
                        ["FAMILLE"] = StockRef(stores, "Familles", Store.LongOf(article, "Famille"), "Libelle"),
                        ["LOT"] = lot["Numero"]?.DeepClone(),
                        ["DLUO"] = lot["Date_DLUO"]?.DeepClone(),
                        ["QUANTITE"] = quantite,
                        ["DATE_RECEPTION"] = r["Date_Reception"]?.DeepClone(),
                        ["EVENEMENT"] = StockEntree(r),
                        ["FOURNISSEUR"] = StockRef(stores, "Fournisseurs", Store.LongOf(r, "Fournisseur") ?? Store.LongOf(article, "Fournisseur"), "Raison_Sociale"),
                        ["COMMANDE"] = StockRef(stores, "Commande_Fournisseurs", Store.LongOf(r, "Commande_Fournisseur"), "Numero"),
                        ["RISTOURNE"] = Number(r["Ristourne"]),
                        ["COUT_REVIENT"] = Number(r["Cout_Revient"]),
                        ["COUT_REVIENT_TOTAL"] = Number(r["Cout_Revient"]) * quantite,
                    };
                }).ToArray()));
            });

            // GetMouvementsBetweenDates_OfflineValoAsync / ..._Non_SoldeAsync: the events
            // (StockEvents) from debut to fin (whole days) of the pallets of the depot (0: any),
            // valued with the pallet's costs; Non_Solde: of the pallets not used up; else of those
            // not yet used up at the end of the Date_Solde day (1950-01-01: none left out).
            api.MapGet("/Palettes/MouvementsBetweenDates_Offline_Valo/{debut}/{fin}/{depot:long}/{solde}", (string debut, string fin, long depot, string solde) =>
            {
                var quantites = StockQuantites(stores, Day(solde).AddDays(1));
                return StockMouvements(stores, debut, fin, r => Of(r, "Depot", depot)
                    && (quantites.GetValueOrDefault(Store.IdOf(r)) > 0 || !(DateOf(r, "Date_Reception") < Day(solde).AddDays(1))));
            });
            api.MapGet("/Palettes/MouvementsBetweenDates_Offline_Valo_Non_Solde/{debut}/{fin}/{depot:long}", (string debut, string fin, long depot) =>
                StockMouvements(stores, debut, fin, r => Of(r, "Depot", depot) && !Holds(r, "Solde", "true")));

            // Get_A_Date_And_DepotAsync (the stock from articles page): an article's row per depot
            // given ("1,3"; empty: every depot) for each article holding stock there at the end of
            // that day or with order lines due by then (StockArticle).
            api.MapGet("/Vue_Stock_Articles_Lists/ADate/{date}/Depot/{depots?}", (string date, string depots) =>
            {
                DateTime end = Day(date).AddDays(1);
                var quantites = StockQuantites(stores, end);
                var asked = string.IsNullOrEmpty(depots) ? null : depots.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(d => long.Parse(d, CultureInfo.InvariantCulture)).ToHashSet();
                var paires = stores.Get("Palettes").Where(r => quantites.GetValueOrDefault(Store.IdOf(r)) > 0).Select(r => (Store.LongOf(r, "Article"), Store.LongOf(r, "Depot")))
                    .Concat(StockLignesClient(stores, null, null, end).Select(l => (Store.LongOf(l.Ligne, "Article"), l.Depot)))
                    .Concat(StockLignesFournisseur(stores, null, null, end, false).Select(l => (Store.LongOf(l.Ligne, "Article"), l.Depot)))
                    .Where(p => p.Item1 != null && p.Item2 != null && (asked == null || asked.Contains(p.Item2.Value))).Distinct();
                return JsonText(new JsonArray(paires.Select(p => (JsonNode)StockArticle(stores, quantites, p.Item1.Value, p.Item2.Value, end, false)).ToArray()));
            });

            // Get_A_Date_And_Article_And_Depot_Production_ValideAsync (a customer order line's stock
            // check at its departure date): the article's row in the depot, counting only the
            // supplier orders confirmed in production (Confirmation_Production).
            api.MapGet("/Vue_Stock_Articles_Lists/ADate/{date}/Article/{article:long}/Depot/{depot:long}/Prod_OK", (string date, long article, long depot) =>
                stores.Get("Articles").Find(article) == null ? NotFound("Articles", article)
                    : JsonText(StockArticle(stores, StockQuantites(stores, Day(date).AddDays(1)), article, depot, Day(date).AddDays(1), true)));

            // ..._DepotDetail_Commande_ClientAsync / ..._DepotDetail_Commande_FournisseurAsync (the
            // detail window of a row): the order lines that row counts as still to deliver and to
            // receive.
            api.MapGet("/Vue_Stock_Articles_Lists/ADate/{date}/Article/{article:long}/Depot/{depot:long}/Detail_Commande_Client", (string date, long article, long depot) =>
                JsonText(new JsonArray(StockLignesClient(stores, article, depot, Day(date).AddDays(1)).Select(l => (JsonNode)l.Ligne).ToArray())));
            api.MapGet("/Vue_Stock_Articles_Lists/ADate/{date}/Article/{article:long}/Depot/{depot:long}/Detail_Commande_Fournisseur", (string date, long article, long depot) =>
                JsonText(new JsonArray(StockLignesFournisseur(stores, article, depot, Day(date).AddDays(1), false).Select(l => (JsonNode)l.Ligne).ToArray())));
        }

        /// <summary>
        /// What each pallet holds before that moment (see the top of this file), by its id.
        /// </summary>
        private static Dictionary<long, double> StockQuantites(Stores stores, DateTime end)
        {
            var quantites = stores.Get("Palettes").Where(r => true).ToDictionary(Store.IdOf, r => DateOf(r, "Date_Reception") < end ? Number(r["Quantite"]) : 0);
            void Move(long? palette, double quantite)
            {
                if (palette is long id && quantites.ContainsKey(id))
                    quantites[id] += quantite;
            }
            foreach (var m in stores.Get("Mouvement_Internes").Where(m => DateOf(m, "Date_Mouvement") < end && Store.LongOf(m, "Palette_IN") != Store.LongOf(m, "Palette_OUT")))
            {
                Move(Store.LongOf(m, "Palette_IN"), Number(m["Quantite"]));
                Move(Store.LongOf(m, "Palette_OUT"), -Number(m["Quantite"]));
            }
            foreach (var p in stores.Get("Preparation_Contenus").Where(p => DateOf(p, "Date_Picking") < end))
                Move(Store.LongOf(p, "Palette"), -Number(p["Quantite"]));
            return quantites;
        }

        /// <summary>
        /// A pallet's events by date: its entry, the internal movements naming it (a move of the
        /// pallet without a starting address is a "Rangement", as on the Palettes page) and the
        /// preparations picked from it.
        /// </summary>
        private static IEnumerable<StockEvent> StockEvents(Stores stores, JsonObject palette)
        {
            var id = Store.IdOf(palette);
            var entree = new StockEvent(StockEntree(palette), DateOf(palette, "Date_Reception"), Number(palette["Quantite"]),
                Store.LongOf(palette, "Depot_Reception") ?? Store.LongOf(palette, "Depot"), null, null, null);
            var mouvements = stores.Get("Mouvement_Internes").Where(m => Store.LongOf(m, "Palette_IN") == id || Store.LongOf(m, "Palette_OUT") == id).Select(m =>
            {
                var deplacement = Store.LongOf(m, "Palette_IN") == Store.LongOf(m, "Palette_OUT");
                return new StockEvent(deplacement && Store.LongOf(m, "Adresse_Depot_OUT") == null ? "Rangement"
                        : Text(StockRef(stores, "Type_Mouvement_Internes", Store.LongOf(m, "Type_Mouvement_Interne"), "Libelle")),
                    DateOf(m, "Date_Mouvement"), (deplacement || Store.LongOf(m, "Palette_IN") == id ? 1 : -1) * Number(m["Quantite"]),
                    Store.LongOf(m, "Depot_IN"), Store.LongOf(m, "Depot_OUT"), null, Text(m["Commentaire_Detail"]));
            });
            var preparations = stores.Get("Preparation_Contenus").Where(p => Store.LongOf(p, "Palette") == id).Select(p =>
                new StockEvent("Préparation", DateOf(p, "Date_Picking"), -Number(p["Quantite"]), null, Store.LongOf(palette, "Depot"), p, null));
            return mouvements.Concat(preparations).Prepend(entree).OrderBy(e => e.Date);
        }

        /// <summary>
        /// A pallet's entry as the Palettes page names it: from a supplier order line, from a
        /// client's return, else initial stock.
        /// </summary>
        private static string StockEntree(JsonObject palette)
        {
            return Store.LongOf(palette, "Detail_Commande_Fournisseur") != null ? "Réception"
                : Store.LongOf(palette, "Avoir_Contenu_Client") != null ? "Retour client" : "Stock Initial";
        }

        /// <summary>
        /// The traceability rows (TracabiliteWithSearch) of every pallet, each with the texts its
        /// criteria are matched against, in the route's order.
        /// </summary>
        private static IEnumerable<(JsonObject Row, string[] Keys)> StockTracabilites(Stores stores)
        {
            foreach (var palette in stores.Get("Palettes").Where(r => true))
            {
                var article = stores.Get("Articles").Find(Store.LongOf(palette, "Article") ?? 0) ?? new JsonObject();
                var lot = stores.Get("Lots").Find(Store.LongOf(palette, "Lot") ?? 0) ?? new JsonObject();
                var adresse = stores.Get("Adresse_Depots").Find(Store.LongOf(palette, "Adresse_Depot") ?? 0);
                var fournisseur = Text(StockRef(stores, "Fournisseurs", Store.LongOf(palette, "Fournisseur") ?? Store.LongOf(article, "Fournisseur"), "Raison_Sociale"));
                var retour = stores.Get("Avoir_Contenu_Clients").Find(Store.LongOf(palette, "Avoir_Contenu_Client") ?? 0);
                var avoir = Text(StockRef(stores, "Avoir_Clients", retour == null ? null : Store.LongOf(retour, "Avoir_Client"), "Numero"));
                foreach (var e in StockEvents(stores, palette))
                {
                    var detail = e.Preparation == null ? null : Store.LongOf(e.Preparation, "Detail_Commande_Client");
                    var commande = e.Preparation == null ? null : stores.Get("Commande_Clients").Find(Store.LongOf(e.Preparation, "Commande_Client") ?? 0);
                    var client = Text(StockRef(stores, "Clients", commande == null ? null : Store.LongOf(commande, "Client"), "Raison_Sociale"));
                    var numeros = stores.Get("Detail_Facture_Clients").Where(f => detail != null && Store.LongOf(f, "Detail_Commande_Client") == detail)
                        .Select(f => Text(StockRef(stores, "Facture_Clients", Store.LongOf(f, "Facture_Client"), "Numero"))).Distinct().ToList();
                    var factures = numeros.Count == 0 ? null : string.Join(", ", numeros);
                    var row = StockEventRow(palette, article, lot, e);
                    row["DernierEmplacementConnu"] = adresse == null ? null : FullAdresse(stores, adresse);
                    row["Detail_Commande_Fournisseur"] = Store.LongOf(palette, "Detail_Commande_Fournisseur");
                    row["Detail_Commande_Client"] = detail;
                    row["Detail_Avoir_Contenu_Client"] = Store.LongOf(palette, "Avoir_Contenu_Client");
                    row["Fournisseur"] = fournisseur;
                    row["Client"] = client;
                    row["FactureClient"] = factures;
                    row["AvoirClient"] = avoir;
                    row["DateLivraisonClient"] = commande?["Date_Livraison"]?.DeepClone();
                    row["CommandeClient"] = commande?["Numero"]?.DeepClone();
                    row["Depot_IN_Libelle"] = StockRef(stores, "Depots", e.DepotIn, "Libelle");
                    row["Depot_OUT_Libelle"] = StockRef(stores, "Depots", e.DepotOut, "Libelle");
                    if (StockColis(article, e.Quantite) is double colis)
                        row["Qte_Colis"] = colis;
                    yield return (row, new[] { Text(lot["Numero"]), Text(article["Code_Article"]), Text(palette["Numero"]),
                        Text(StockRef(stores, "Commande_Fournisseurs", Store.LongOf(palette, "Commande_Fournisseur"), "Numero")), avoir,
                        Text(commande?["Numero"]), factures, Text(article["Libelle_Long"]), client, fournisseur });
                }
            }
        }

        /// <summary>
        /// The fields an event row of the traceability and movement views shares: the pallet's
        /// article, number and lot, the event's quantity, kind and date.
        /// </summary>
        private static JsonObject StockEventRow(JsonObject palette, JsonObject article, JsonObject lot, StockEvent e)
        {
            return new JsonObject
            {
                ["Code_Article"] = article["Code_Article"]?.DeepClone(),
                ["SSCC"] = palette["Numero"]?.DeepClone(),
                ["Libelle_Court"] = article["Libelle_Facture"]?.DeepClone(),
                ["Qte_UVC"] = e.Quantite,
                ["Lot"] = lot["Numero"]?.DeepClone(),
                ["dluo"] = lot["Date_DLUO"]?.DeepClone(),
                ["Evenement"] = e.Evenement,
                ["DateEvenement"] = StockDate(e.Date),
            };
        }

        /// <summary>
        /// The events from debut to fin (whole days) of the pallets kept, as
        /// MouvementsBetweenDates_Offline_Valo rows: with the pallet's costs (the total for the
        /// event's quantity), supplier and order, and for a preparation the client's order.
        /// </summary>
        private static IResult StockMouvements(Stores stores, string debut, string fin, Func<JsonObject, bool> palettes)
        {
            DateTime from = Day(debut), to = Day(fin).AddDays(1);
            var rows = new JsonArray();
            foreach (var palette in stores.Get("Palettes").Where(palettes))
            {
                var article = stores.Get("Articles").Find(Store.LongOf(palette, "Article") ?? 0) ?? new JsonObject();
                var lot = stores.Get("Lots").Find(Store.LongOf(palette, "Lot") ?? 0) ?? new JsonObject();
                foreach (var e in StockEvents(stores, palette).Where(e => e.Date >= from && e.Date < to))
                {
                    var commande = e.Preparation == null ? null : stores.Get("Commande_Clients").Find(Store.LongOf(e.Preparation, "Commande_Client") ?? 0);
                    var row = StockEventRow(palette, article, lot, e);
                    row["Commande_Fournisseur_Numero"] = StockRef(stores, "Commande_Fournisseurs", Store.LongOf(palette, "Commande_Fournisseur"), "Numero");
                    row["Commande_Client_Numero"] = commande?["Numero"]?.DeepClone();
                    row["Ristourne_Fournisseur"] = palette["Ristourne"]?.DeepClone();
                    row["Cout_Revient_Total"] = palette["Cout_Revient"] == null ? null : Number(palette["Cout_Revient"]) * e.Quantite;
                    row["Client"] = StockRef(stores, "Clients", commande == null ? null : Store.LongOf(commande, "Client"), "Raison_Sociale");
                    row["Date_Livraison"] = commande?["Date_Livraison"]?.DeepClone();
                    row["Fournisseur"] = StockRef(stores, "Fournisseurs", Store.LongOf(palette, "Fournisseur") ?? Store.LongOf(article, "Fournisseur"), "Raison_Sociale");
                    row["Commentaire"] = e.Commentaire;
                    foreach (var cout in new[] { "Prix_Unitaire", "Prix_Unitaire_Reel", "Cout_Transport", "Cout_Transport_Reel", "Prix_Transport_Achete", "Cout_Frais_Accessoire", "Cout_Frais_Accessoire_Reel", "Cout_Revient" })
                        row[cout] = palette[cout]?.DeepClone();
                    rows.Add(row);
                }
            }
            return JsonText(rows);
        }

        /// <summary>
        /// An article's stock row in a depot at a moment (Vue_Stock_Article_List_A_Date): its
        /// pallets' quantity then (physical), of the blocked ones (Bloque, Bloque_Qualite) and the
        /// rest (available); what its customer order lines still have to deliver and its supplier
        /// order lines to receive by then (only those confirmed in production when prodOnly); the
        /// difference as the order lines' stock check reads it (available - to deliver + to
        /// receive); each in units (UVC), parcels (by PCB_Colis) and pallets (by PCB_UVC_Palette).
        /// </summary>
        private static JsonObject StockArticle(Stores stores, Dictionary<long, double> quantites, long article, long depot, DateTime end, bool prodOnly)
        {
            var fiche = stores.Get("Articles").Find(article) ?? new JsonObject();
            var palettes = stores.Get("Palettes").Where(r => Store.LongOf(r, "Article") == article && Store.LongOf(r, "Depot") == depot && quantites.GetValueOrDefault(Store.IdOf(r)) > 0).ToList();
            double physique = palettes.Sum(r => quantites.GetValueOrDefault(Store.IdOf(r))), bloque = palettes.Where(r => !StockDisponible(r, true)).Sum(r => quantites.GetValueOrDefault(Store.IdOf(r)));
            double client = StockLignesClient(stores, article, depot, end).Sum(l => l.Reste);
            double fournisseur = StockLignesFournisseur(stores, article, depot, end, prodOnly).Sum(l => l.Reste);
            var row = new JsonObject
            {
                ["Identifiant_Article"] = article,
                ["Identifiant_Depot"] = depot,
                ["Libelle_Article"] = fiche["Libelle_Long"]?.DeepClone(),
                ["Depot"] = StockRef(stores, "Depots", depot, "Libelle"),
                ["MappedInformation_Fournisseur"] = StockRef(stores, "Fournisseurs", Store.LongOf(fiche, "Fournisseur"), "Raison_Sociale"),
                ["MappedInformation_Marque"] = StockRef(stores, "Marques", Store.LongOf(fiche, "Marque"), "Libelle"),
                ["PCB_Colis"] = fiche["PCB_Colis"]?.DeepClone(),
                ["PCB_UVC_Palette"] = fiche["PCB_UVC_Palette"]?.DeepClone(),
            };
            if (int.TryParse(Text(fiche["Code_Article"]), out var code))
                row["Code_Article"] = code;
            foreach (var (unite, parUnite) in new[] { ("UVC", 1.0), ("Colis", Number(fiche["PCB_Colis"])), ("Palette", Number(fiche["PCB_UVC_Palette"])) }.Where(u => u.Item2 > 0))
            {
                var pluriel = unite == "Palette" ? "Palettes" : unite;
                row["Quantite_Physique_" + unite] = physique / parUnite;
                row["Quantite_Bloque_" + unite] = bloque / parUnite;
                row["Quantite_Disponible_" + unite] = (physique - bloque) / parUnite;
                row["Quantite_" + pluriel + "_A_Livrer_Client"] = client / parUnite;
                row["Quantite_" + pluriel + "_A_Livrer_Fournisseur"] = fournisseur / parUnite;
                row["Quantite_" + pluriel + "_Difference"] = (physique - bloque - client + fournisseur) / parUnite;
            }
            return row;
        }

        /// <summary>
        /// The customer order lines (of the article and depot given, null: any) of orders not
        /// cancelled whose truck has not left (Parti_Camion) and leaving (Date_Depart) before that
        /// moment, each with what is left to pick (its quantity less its preparations).
        /// </summary>
        private static List<(JsonObject Ligne, long? Depot, double Reste)> StockLignesClient(Stores stores, long? article, long? depot, DateTime end)
        {
            var commandes = stores.Get("Commande_Clients").Where(c => !Holds(c, "Annule", "true") && !Holds(c, "Parti_Camion", "true")
                && DateOf(c, "Date_Depart") < end && (depot == null || Store.LongOf(c, "Depot") == depot)).ToDictionary(Store.IdOf, c => Store.LongOf(c, "Depot"));
            return stores.Get("Detail_Commande_Clients").Where(l => commandes.ContainsKey(Store.LongOf(l, "Commande_Client") ?? 0) && (article == null || Store.LongOf(l, "Article") == article))
                .Select(l => (l, commandes[Store.LongOf(l, "Commande_Client").Value], Number(l["Quantite"])
                    - stores.Get("Preparation_Contenus").Where(p => Store.LongOf(p, "Detail_Commande_Client") == Store.IdOf(l)).Sum(p => Number(p["Quantite"]))))
                .Where(l => l.Item3 > 0).ToList();
        }

        /// <summary>
        /// The supplier order lines (of the article and depot given, null: any) of orders not
        /// cancelled (confirmed in production when prodOnly) delivered (Date_Livraison) before that
        /// moment, each with what is left to receive (its quantity less its pallets').
        /// </summary>
        private static List<(JsonObject Ligne, long? Depot, double Reste)> StockLignesFournisseur(Stores stores, long? article, long? depot, DateTime end, bool prodOnly)
        {
            var commandes = stores.Get("Commande_Fournisseurs").Where(c => !Holds(c, "Annule", "true") && (!prodOnly || Holds(c, "Confirmation_Production", "true"))
                && DateOf(c, "Date_Livraison") < end && (depot == null || Store.LongOf(c, "Depot") == depot)).ToDictionary(Store.IdOf, c => Store.LongOf(c, "Depot"));
            return stores.Get("Detail_Commande_Fournisseurs").Where(l => commandes.ContainsKey(Store.LongOf(l, "Commande_Fournisseur") ?? 0) && (article == null || Store.LongOf(l, "Article") == article))
                .Select(l => (l, commandes[Store.LongOf(l, "Commande_Fournisseur").Value], Number(l["Quantite"])
                    - stores.Get("Palettes").Where(p => Store.LongOf(p, "Detail_Commande_Fournisseur") == Store.IdOf(l)).Sum(p => Number(p["Quantite"]))))
                .Where(l => l.Item3 > 0).ToList();
        }

        /// <summary>
        /// The reservation rows by pallet (Vue_Palette_Reservation_List_By_Palette): the stored
        /// reservation once for each of its pallets (Palette_Reservation_Palettes) and clients
        /// (Palette_Reservation_Clients; none: one row of Client 0, an open reservation), with the
        /// pallet's article (the reservation's when it has none) and lot, and the client's name.
        /// </summary>
        private static List<JsonObject> StockReservations(Stores stores)
        {
            var clients = stores.Get("Palette_Reservation_Clients").Where(r => true).ToLookup(r => Store.LongOf(r, "Palette_Reservation"), r => Store.LongOf(r, "Client") ?? 0);
            var rows = new List<JsonObject>();
            foreach (var lien in stores.Get("Palette_Reservation_Palettes").Where(r => true))
            {
                var reservation = stores.Get("Palette_Reservations").Find(Store.LongOf(lien, "Palette_Reservation") ?? 0);
                var palette = stores.Get("Palettes").Find(Store.LongOf(lien, "Palette") ?? 0) ?? new JsonObject();
                if (reservation == null)
                    continue;
                foreach (var client in clients[Store.IdOf(reservation)].DefaultIfEmpty(0))
                {
                    var row = reservation.DeepClone().AsObject();
                    row["Palette"] = Store.LongOf(lien, "Palette");
                    row["Client"] = client;
                    row["MappedInformation_Client"] = StockRef(stores, "Clients", client, "Raison_Sociale");
                    row["Article"] = Store.LongOf(palette, "Article") ?? Store.LongOf(reservation, "Article");
                    row["Lot"] = Store.LongOf(palette, "Lot");
                    rows.Add(row);
                }
            }
            return rows;
        }

        /// <summary>
        /// The reservation rows of the articles listed ("1,2") for that client, of that pallet (0: any).
        /// </summary>
        private static IEnumerable<JsonObject> StockReservationsOf(Stores stores, long client, string articles, long palette)
        {
            var ids = QualityIds(articles);
            return StockReservations(stores).Where(r => ids.Contains(Store.LongOf(r, "Article") ?? 0) && Store.LongOf(r, "Client") == client && Of(r, "Palette", palette));
        }

        /// <summary>
        /// True for a pallet reserved for other clients: it has reservation rows and none is open
        /// (Client 0) nor the client's, as the preparation window reads them.
        /// </summary>
        private static bool StockReserveeAutres(List<JsonObject> reservations, long palette, long client)
        {
            var rows = reservations.Where(r => Store.LongOf(r, "Palette") == palette).ToList();
            return rows.Count > 0 && !rows.Any(r => Store.LongOf(r, "Client") == 0 || Store.LongOf(r, "Client") == client);
        }

        /// <summary>
        /// True for a pallet not used up (Solde) and, when unblocked is set, blocked neither
        /// (Bloque) nor by the quality (Bloque_Qualite).
        /// </summary>
        private static bool StockDisponible(JsonObject palette, bool unblocked)
        {
            return !Holds(palette, "Solde", "true") && (!unblocked || (!Holds(palette, "Bloque", "true") && !Holds(palette, "Bloque_Qualite", "true")));
        }

        /// <summary>
        /// A pallet as the stock lists read it (Vue_Palette_List_Light_Stock, Vue_Palette_List_Light):
        /// the stored record with its depots, address, article, lot, supplier, supplier order and
        /// receiving user, its quantity left in parcels, and the colour of the Palettes
        /// page's legend (blocked by the quality, blocked, reserved).
        /// </summary>
        private static JsonObject StockPaletteView(Stores stores, JsonObject palette)
        {
            var article = stores.Get("Articles").Find(Store.LongOf(palette, "Article") ?? 0) ?? new JsonObject();
            var lot = stores.Get("Lots").Find(Store.LongOf(palette, "Lot") ?? 0) ?? new JsonObject();
            var adresse = stores.Get("Adresse_Depots").Find(Store.LongOf(palette, "Adresse_Depot") ?? 0);
            foreach (var field in new[] { "Code_Article", "Code_Article_Temp", "Libelle_Long" })
                palette[field] ??= article[field]?.DeepClone();
            palette["MappedInformation_Depot"] = StockRef(stores, "Depots", Store.LongOf(palette, "Depot"), "Libelle");
            palette["MappedInformation_Depot_Reception"] = StockRef(stores, "Depots", Store.LongOf(palette, "Depot_Reception"), "Libelle");
            palette["MappedInformation_Adresse_Depot"] = adresse == null ? null : FullAdresse(stores, adresse);
            palette["MappedInformation_Adresse_Depot_Picking"] = adresse != null && Holds(adresse, "Picking", "true");
            palette["MappedInformation_Lot"] = lot["Numero"]?.DeepClone();
            palette["MappedInformation_DLUO_Lot"] = lot["Date_DLUO"]?.DeepClone();
            palette["MappedInformation_Fournisseur"] = StockRef(stores, "Fournisseurs", Store.LongOf(palette, "Fournisseur") ?? Store.LongOf(article, "Fournisseur"), "Raison_Sociale");
            palette["MappedInformation_Commande_Fournisseur"] = StockRef(stores, "Commande_Fournisseurs", Store.LongOf(palette, "Commande_Fournisseur"), "Numero");
            palette["MappedInformation_Utilisateur_Reception"] = StockRef(stores, "Utilisateurs", Store.LongOf(palette, "Utilisateur_Reception"), "Login");
            if (StockColis(article, Number(palette["Quantite_Restante"])) is double colis)
                palette["Quantite_Restante_Colis"] = colis;
            palette["Background_Color"] = Holds(palette, "Bloque_Qualite", "true") ? "IndianRed" : Holds(palette, "Bloque", "true") ? "Tomato"
                : stores.Get("Palette_Reservation_Palettes").Where(r => Store.LongOf(r, "Palette") == Store.IdOf(palette)).Any() ? "Plum" : null;
            return palette;
        }

        /// <summary>
        /// The first pallet of the predicate, as the stock lists read it; none: 404 (read as null).
        /// </summary>
        private static IResult StockPaletteOne(Stores stores, Func<JsonObject, bool> predicate, string asked)
        {
            var palette = stores.Get("Palettes").Where(predicate).FirstOrDefault();
            return palette == null ? Error(StatusCodes.Status404NotFound, "Aucune palette " + asked) : JsonText(StockPaletteView(stores, palette));
        }

        private static IResult StockPalettes(Stores stores, Func<JsonObject, bool> predicate)
        {
            return JsonText(new JsonArray(stores.Get("Palettes").Where(predicate).Select(r => StockPaletteView(stores, r)).ToArray<JsonNode>()));
        }

        /// <summary>
        /// A quantity in units as parcels (by the article's PCB_Colis), null without one.
        /// </summary>
        private static double? StockColis(JsonObject article, double quantite)
        {
            return Number(article["PCB_Colis"]) > 0 ? quantite / Number(article["PCB_Colis"]) : null;
        }

        /// <summary>
        /// A lot's pallets not used up that the predicate keeps.
        /// </summary>
        private static IEnumerable<JsonObject> StockLotPalettes(Stores stores, JsonObject lot, Func<JsonObject, bool> predicate)
        {
            return stores.Get("Palettes").Where(p => Store.LongOf(p, "Lot") == Store.IdOf(lot) && !Holds(p, "Solde", "true") && predicate(p));
        }

        private static IResult StockLots(Stores stores, Func<JsonObject, bool> predicate)
        {
            return JsonText(new JsonArray(stores.Get("Lots").Where(predicate).Select(r => StockLotView(stores, r)).ToArray<JsonNode>()));
        }

        /// <summary>
        /// A lot as the lists read it (Vue_Lot_List): the stored record with its article, supplier,
        /// the number of its pallets not used up and what they hold.
        /// </summary>
        private static JsonObject StockLotView(Stores stores, JsonObject lot)
        {
            var palettes = StockLotPalettes(stores, lot, _ => true).ToList();
            lot["MappedInformation_Article"] = StockRef(stores, "Articles", Store.LongOf(lot, "Article"), "Libelle_Long");
            lot["MappedInformation_Fournisseur"] = StockRef(stores, "Fournisseurs", Store.LongOf(lot, "Fournisseur"), "Raison_Sociale");
            lot["QtePalettesEnCours"] = palettes.Count;
            lot["Quantite"] = palettes.Sum(p => Number(p["Quantite_Restante"]));
            return lot;
        }

        /// <summary>
        /// The free addresses (no pallet not used up on them) of the depot (0: any), as
        /// Vue_Adresse_Depot_Libre (StockAdresseView).
        /// </summary>
        private static IEnumerable<JsonObject> StockAdressesLibres(Stores stores, long depot)
        {
            var occupees = stores.Get("Palettes").Where(r => !Holds(r, "Solde", "true")).Select(r => Store.LongOf(r, "Adresse_Depot")).ToHashSet();
            return stores.Get("Adresse_Depots").Where(r => Of(r, "Depot", depot) && !occupees.Contains(Store.IdOf(r))).Select(r => StockAdresseView(stores, r)).ToList();
        }

        /// <summary>
        /// An address as Vue_Adresse_Depot_List (and Vue_Adresse_Depot_Libre): with its depot, room,
        /// aisle, rack, level and full text.
        /// </summary>
        private static JsonObject StockAdresseView(Stores stores, JsonObject adresse)
        {
            foreach (var part in new[] { "Salle", "Allee", "Rayon", "Hauteur" })
                adresse["MappedInformation_" + part] = StockRef(stores, part + "s", Store.LongOf(adresse, part), "Numero");
            adresse["MappedInformation_Depot"] = StockRef(stores, "Depots", Store.LongOf(adresse, "Depot"), "Libelle");
            adresse["MappedInformation_FullAdresse"] = FullAdresse(stores, adresse);
            return adresse;
        }

        /// <summary>
        /// A date as the client sends its own (local time, no offset).
        /// </summary>
        private static string StockDate(DateTime? date)
        {
            return date?.ToString("s", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A property of the record of that id in that store (a copy), null when there is none.
        /// </summary>
        private static JsonNode StockRef(Stores stores, string res, long? id, string property)
        {
            return id == null ? null : stores.Get(res).Find(id.Value)?[property]?.DeepClone();
        }
    }
}
