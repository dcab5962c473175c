// Stand-in for the product's REST server (not in the first commit): the special routes of the
// dashboards (TDB_DirectionDataStoreCloud, TDB_Stockage_TemporaryDataStoreCloud,
// TDB_CommerceDataStoreCloud, Facture_ClientDataStoreCloud.GetLastFactureComptabiliseAsync,
// ClientDataStoreCloud.GetPourcentageVisitesAsync) and of the warehouse windows
// (PaletteDataStoreCloud's movement searches and label print, Adresse_DepotDataStoreCloud's address
// by full text, IsLibre and rack labels), each computed from the stores.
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
        /// The routes of the direction, stock and sales dashboards.
        /// </summary>
        private static void MapDashboardRoutes(RouteGroupBuilder api, Stores stores)
        {
            // TDB_DirectionDataStoreCloud.GetItemWithDate: the stored TDB_Direction of that day (its
            // Date), the last stored one when the day has several; none: 404 (the client reads null).
            api.MapGet("/TDB_Directions/GetItemWithDate/{date}", (string date) =>
            {
                var day = Day(date);
                var record = stores.Get("TDB_Directions").Where(r => DateOf(r, "Date")?.Date == day).LastOrDefault();
                return record == null ? Error(StatusCodes.Status404NotFound, "Aucun TDB_Direction au " + date) : JsonText(record);
            });

            // TDB_Stockage_TemporaryDataStoreCloud.GetItemsWithDatesAsync: the rows of either year,
            // of the family, brand, supplier and article given (0: any).
            api.MapGet("/TDB_Stockage_Temporarys/GetItems/{annee1:int}/{annee2:int}/{famille:long}/{marque:long}/{fournisseur:long}/{article:long}",
                (int annee1, int annee2, long famille, long marque, long fournisseur, long article) =>
                    JsonText(new JsonArray(stores.Get("TDB_Stockage_Temporarys").Where(r =>
                        (Store.LongOf(r, "Annee") == annee1 || Store.LongOf(r, "Annee") == annee2)
                        && Of(r, "FAMILLEID", famille) && Of(r, "MARQUEID", marque) && Of(r, "FOURNISSEURID", fournisseur) && Of(r, "REFERENCEID", article))
                        .ToArray<JsonNode>())));

            // TDB_CommerceDataStoreCloud.GetItemsWithDatesSalarieSecteurAsync: the rows invoiced from
            // debut to fin (whole days) of the representative, sector, family, brand, supplier, client
            // given (0: any), of the articles listed ("1,2"; "isnull(Article,0)": any), and of the
            // group given (its client's Raison_Sociale is the rows' Groupe_Raison_Sociale).
            api.MapGet("/TDB_Commerces/GetItems/{debut}/{fin}/{salarie:long}/{secteur:long}/{famille:long}/{marque:long}/{fournisseur:long}/{article}/{client:long}/{groupe:long}/{mom}",
                (string debut, string fin, long salarie, long secteur, long famille, long marque, long fournisseur, string article, long client, long groupe) =>
                {
                    DateTime from = Day(debut), to = Day(fin).AddDays(1);
                    var articles = article.StartsWith("isnull", StringComparison.OrdinalIgnoreCase) ? null
                        : article.Split(',').Select(a => long.Parse(a, CultureInfo.InvariantCulture)).ToList();
                    var groupName = groupe == 0 ? null : Text(stores.Get("Clients").Find(groupe)?["Raison_Sociale"]);
                    return JsonText(new JsonArray(stores.Get("TDB_Commerces").Where(r =>
                        DateOf(r, "Date_Facture") >= from && DateOf(r, "Date_Facture") < to
                        && Of(r, "Salarie_Representant", salarie) && Of(r, "Secteur", secteur) && Of(r, "Famille", famille)
                        && Of(r, "Marque", marque) && Of(r, "Fournisseur", fournisseur) && Of(r, "Client", client)
                        && (articles == null || articles.Contains(Store.LongOf(r, "Article") ?? 0))
                        && (groupe == 0 || Text(r["Groupe_Raison_Sociale"]) == groupName))
                        .ToArray<JsonNode>()));
                });

            // Facture_ClientDataStoreCloud.GetLastFactureComptabiliseAsync: the date of the last
            // invoice booked (Exporte_Sage, sent to the accounting), null when there is none.
            api.MapGet("/Facture_Clients/GetLastFactureComptabilise", () =>
            {
                var last = stores.Get("Facture_Clients").Where(r => Holds(r, "Exporte_Sage", "true")).Select(r => DateOf(r, "Date_Facture")).Max();
                return last == null ? Results.Text("null", "application/json") : Results.Json(last.Value);
            });

            // ClientDataStoreCloud.GetPourcentageVisitesAsync: the share (0 to 1, set against the
            // dashboard's prorata) of the clients of the representative, sector, client and group
            // given (0: any; prospects left out; a group: the group's client and those whose
            // Code_Groupement is its Code) visited in the year of the date: a visit is a
            // Suivi_Commercial of the client's Entreprise whose Type_Evenement is AlExterieur.
            api.MapGet("/Clients/GetPourcentageVisites/{salarie:long}/{secteur:long}/{client:long}/{groupe:long}/{date}",
                (long salarie, long secteur, long client, long groupe, string date) =>
                {
                    var year = Day(date).Year;
                    var groupCode = groupe == 0 ? null : Text(stores.Get("Clients").Find(groupe)?["Code"]);
                    var clients = stores.Get("Clients").Where(r => !Holds(r, "Prospect", "true")
                        && Of(r, "Salarie_Representant", salarie) && Of(r, "Secteur", secteur) && (client == 0 || Store.IdOf(r) == client)
                        && (groupe == 0 || Store.IdOf(r) == groupe || (groupCode != null && Text(r["Code_Groupement"]) == groupCode))).ToList();
                    var dehors = stores.Get("Type_Evenements").Where(r => Holds(r, "AlExterieur", "true")).Select(Store.IdOf).ToList();
                    var visited = stores.Get("Suivi_Commercials")
                        .Where(r => DateOf(r, "Date_Evenement")?.Year == year && dehors.Contains(Store.LongOf(r, "Type_Evenement") ?? 0))
                        .Select(r => Store.LongOf(r, "Entreprise")).ToHashSet();
                    return Results.Json(clients.Count == 0 ? 0 : clients.Count(c => visited.Contains(Store.LongOf(c, "Entreprise"))) / (double)clients.Count);
                });
        }

        /// <summary>
        /// The routes of the pallet movement and correction windows and of the label prints.
        /// </summary>
        private static void MapWarehouseRoutes(RouteGroupBuilder api, Stores stores)
        {
            // PaletteDataStoreCloud.GetPalettesForMouvementAsync: the pallets not used up (Solde)
            // whose number (SSCC) holds the text, as light rows with their address' full text.
            api.MapGet("/Palettes/GetForMouvement/{text}", (string text) =>
                JsonText(new JsonArray(stores.Get("Palettes")
                    .Where(r => !Holds(r, "Solde", "true") && (Text(r["Numero"]) ?? "").Contains(text, StringComparison.OrdinalIgnoreCase))
                    .Select(r => PaletteForMouvement(stores, r)).ToArray<JsonNode>())));

            // PaletteDataStoreCloud.GetPalettesForMouvementOfDepotAsync (the "Choisir" list): the
            // pallets of the depot not used up.
            api.MapGet("/Palettes/GetAllForMouvement/{depot:long}", (long depot) =>
                JsonText(new JsonArray(stores.Get("Palettes")
                    .Where(r => !Holds(r, "Solde", "true") && Store.LongOf(r, "Depot") == depot)
                    .Select(r => PaletteForMouvement(stores, r)).ToArray<JsonNode>())));

            // Adresse_DepotDataStoreCloud.GetAdresse_DepotWithFullAdresses: the address of the depot
            // (0: of any depot, as the pallet list asks) whose full text is the one given.
            api.MapGet("/Adresse_Depots/GetWithDepotAndFullAdresse/{depot:long}/{adresse}", (long depot, string adresse) =>
            {
                var found = stores.Get("Adresse_Depots").Where(r => depot == 0 || Store.LongOf(r, "Depot") == depot)
                    .FirstOrDefault(r => string.Equals(FullAdresse(stores, r), adresse, StringComparison.OrdinalIgnoreCase));
                if (found == null)
                    return Error(StatusCodes.Status404NotFound, "Aucune adresse " + adresse + " dans le dépôt " + depot);
                found["MappedInformation_FullAdresse"] = FullAdresse(stores, found);
                return JsonText(found);
            });

            // Adresse_DepotDataStoreCloud.IsLibreAsync: free when no pallet not used up stands on it.
            api.MapGet("/Adresse_Depots/IsLibre/{id:long}", (long id) =>
                Results.Json(!stores.Get("Palettes").Where(r => !Holds(r, "Solde", "true") && Store.LongOf(r, "Adresse_Depot") == id).Any()));

            // Rack labels: ClearEtiquette_Racks empties the labels waiting, AddEtiquette_Racks adds
            // one, Print records the print request of those waiting on the printer named (there is no
            // printer here) and answers it done.
            api.MapGet("/Adresse_Depots/ClearEtiquette_Racks", () =>
            {
                var racks = stores.Get("Etiquette_Racks");
                foreach (var record in racks.Where(r => true))
                    racks.Remove(Store.IdOf(record));
                return Results.Json(true);
            });
            api.MapGet("/Adresse_Depots/AddEtiquette_Racks/{adresse}/{sens}", (string adresse, string sens) =>
            {
                stores.Get("Etiquette_Racks").Add(new JsonObject { ["Adresse"] = adresse, ["Sens"] = sens });
                return Results.Json(true);
            });
            api.MapGet("/Adresse_Depots/Print/{imprimante}", (string imprimante) =>
            {
                stores.Get("Impressions").Add(new JsonObject
                {
                    ["Etiquette"] = "Etiquette_Racks",
                    ["Imprimante"] = imprimante,
                    ["Contenu"] = stores.Get("Etiquette_Racks").All(),
                    ["Date"] = DateTime.Now,
                });
                return Results.Json(true);
            });

            // PaletteDataStoreCloud.PrintAsync: the label of a stored pallet, printed for the user.
            api.MapGet("/Palettes/{id:long}/PrintEtiquette/{user:long}", (long id, long user) =>
            {
                if (stores.Get("Palettes").Find(id) == null)
                    return NotFound("Palettes", id);
                stores.Get("Impressions").Add(new JsonObject { ["Etiquette"] = "Palette", ["Palette"] = id, ["Utilisateur"] = user, ["Date"] = DateTime.Now });
                return Results.Json(true);
            });
        }

        /// <summary>
        /// A pallet as the movement lists read it (Vue_Palette_List_Light): the stored record with
        /// the full text of its address.
        /// </summary>
        private static JsonObject PaletteForMouvement(Stores stores, JsonObject palette)
        {
            var adresse = stores.Get("Adresse_Depots").Find(Store.LongOf(palette, "Adresse_Depot") ?? 0);
            palette["MappedInformation_Adresse_Depot"] = adresse == null ? null : FullAdresse(stores, adresse);
            return palette;
        }

        /// <summary>
        /// The full text of an address (Vue_Adresse_Depot_List.MappedInformation_FullAdresse): the one
        /// it is stored with, else the numbers of its room, aisle, rack and level, in the order of
        /// Adresse_Depot, run together.
        /// </summary>
        private static string FullAdresse(Stores stores, JsonObject adresse)
        {
            return Text(adresse["MappedInformation_FullAdresse"]) ?? string.Concat(new[] { "Salle", "Allee", "Rayon", "Hauteur" }
                .Select(part => Text(stores.Get(part + "s").Find(Store.LongOf(adresse, part) ?? 0)?["Numero"])));
        }

        /// <summary>
        /// A filter of the dashboard routes: 0 takes any record, else the record's id property holds it.
        /// </summary>
        private static bool Of(JsonObject record, string property, long id)
        {
            return id == 0 || Store.LongOf(record, property) == id;
        }

        /// <summary>
        /// The day of a route date (DateTimeConverter.ConvertForUrlWithoutTime: "yyyy-MM-dd 00:00:00.000").
        /// </summary>
        private static DateTime Day(string date)
        {
            return DateTime.Parse(date, CultureInfo.InvariantCulture).Date;
        }
    }
}
