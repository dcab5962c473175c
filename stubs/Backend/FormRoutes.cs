// Routes of the back end stand-in that a form's window reads and the generic routes of
// Program.cs do not answer, each computed from the in-memory stores.
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Backend
{
    public static partial class Program
    {
        private static void MapFormRoutes(RouteGroupBuilder api, Stores stores)
        {
            // Detail_Contrat_VenteDataStoreCloud.GetItemsOfClientAsync (the customer order's import
            // window): the lines of the client's sales contracts (Contrats_Vente whose Client is id),
            // each with its contract's number, dates and depot, and the quantity left once the
            // customer order lines taken from it are deducted.
            api.MapGet("/Detail_Contrat_Ventes/Client/{id:long}", (long id) =>
            {
                var contrats = stores.Get("Contrats_Vente").Where(c => Store.LongOf(c, "Client") == id).ToDictionary(Store.IdOf);
                var lignes = stores.Get("Detail_Contrat_Ventes").Where(d => Store.LongOf(d, "Contrat_Vente") is long c && contrats.ContainsKey(c)).ToList();
                foreach (var ligne in lignes)
                {
                    var contrat = contrats[Store.LongOf(ligne, "Contrat_Vente").Value];
                    ligne["MappedInformation_Contrat_Vente"] = contrat["Numero"]?.DeepClone();
                    ligne["MappedInformation_Contrat_Vente_Date_Debut"] = contrat["Date_Debut"]?.DeepClone();
                    ligne["MappedInformation_Contrat_Vente_Date_Fin"] = contrat["Date_Fin"]?.DeepClone();
                    ligne["MappedInformation_Contrat_Vente_Depot_Identifiant"] = contrat["Depot"]?.DeepClone();
                    var commande = stores.Get("Detail_Commande_Clients").Where(l => Store.LongOf(l, "Detail_Contrat_Vente") == Store.IdOf(ligne)).Sum(l => Number(l["Quantite"]));
                    ligne["Qte_Restante"] = Number(ligne["Quantite"]) - commande;
                }
                return JsonText(new JsonArray(lignes.ToArray<JsonNode>()));
            });

            // ClientDataStoreCloud.GetContrat_VentesLight_ForCommande_ClientAsync (a customer order
            // line's contracts): the client's sales contracts, of the order's depot when one is given.
            api.MapGet("/Clients/{client:long}/Contrat_Ventes/ForCommande_Client/{commande:long}/{depot:long}", (long client, long commande, long depot) =>
                JsonText(new JsonArray(stores.Get("Contrats_Vente").Where(c => Store.LongOf(c, "Client") == client && (depot == 0 || Store.LongOf(c, "Depot") == depot)).ToArray<JsonNode>())));

            // Contrat_VenteDataStoreCloud.GetDetails_Contrat_VenteOfLastVersionLightAsync: the lines of
            // the contract's highest version.
            api.MapGet("/Contrats_Vente/{id:long}/Detail_Contrat_Vente/Last_Version/Light", (long id) => LastVersionLines(stores, id));
        }

        /// <summary>
        /// The lines (Detail_Contrat_Ventes) of the sales contract's highest version.
        /// </summary>
        private static IResult LastVersionLines(Stores stores, long id)
        {
            var lignes = stores.Get("Detail_Contrat_Ventes").Where(d => Store.LongOf(d, "Contrat_Vente") == id).ToList();
            var version = lignes.Select(d => Store.LongOf(d, "Version") ?? 0).DefaultIfEmpty().Max();
            return JsonText(new JsonArray(lignes.Where(d => (Store.LongOf(d, "Version") ?? 0) == version).ToArray<JsonNode>()));
        }

        private static double Number(JsonNode node)
        {
            return node is JsonValue value && value.TryGetValue(out double number) ? number : 0;
        }
    }
}
