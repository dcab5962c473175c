// Stand-in for the product's REST server (not in the first commit; it is not rebuilt). It
// answers, under /api, the generic routes the client's data stores call (BaseDataStoreCloud,
// BaseDataStoreCloudOnlyRead, BaseDataStoreCloudNN, SignInDataStoreCloud), with one in-memory
// store per resource name.
// Bound to 127.0.0.1:37337 (the client's ApiRest.ADDRESS_TEST / PORT_TEST) unless given
// --port N or --urls U; --seed file.json loads records at start (see Stores.Seed).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;

namespace Backend
{
    public static partial class Program
    {
        public const string DefaultPort = "37337";

        public static void Main(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            var port = builder.Configuration["port"];
            if (!string.IsNullOrEmpty(port) || string.IsNullOrEmpty(builder.Configuration["urls"]))
                builder.WebHost.UseUrls("http://127.0.0.1:" + (string.IsNullOrEmpty(port) ? DefaultPort : port));

            var stores = new Stores();
            var seed = builder.Configuration["seed"];
            if (!string.IsNullOrEmpty(seed))
                stores.Seed(File.ReadAllText(seed));

            var app = builder.Build();
            var api = app.MapGroup("/api");

            // SignInDataStoreCloud.SignIn posts a SignInUser { Login, PasswordHash } and reads back
            // the Utilisateur; any error status counts as a refusal.
            api.MapPost("/SignIn", async (HttpRequest request) =>
            {
                var body = await ReadBody(request) as JsonObject;
                if (body == null)
                    return Error(StatusCodes.Status400BadRequest, "Demande de connexion illisible");
                var login = Text(body["Login"]);
                var password = Text(body["PasswordHash"]);
                var user = stores.Get("Utilisateurs")
                    .Where(u => login != null && Text(u["Login"]) == login && Text(u["Password"]) == password)
                    .FirstOrDefault();
                if (user == null)
                    return Error(StatusCodes.Status401Unauthorized, "Identifiant ou mot de passe incorrect");
                return JsonText(user);
            });
            // SignInDataStoreCloud.SignOut reads a boolean.
            api.MapGet("/SignOut", () => Results.Json(true));

            // Reads: {res} and {res}/{id}; BaseDataStoreCloudOnlyRead reads the list view
            // {res}/List and {res}/List/{id}, BaseDataStoreCloud<T, ViewOfT, TLight> {res}/Light.
            // A view is served as the stored record (the client fills what it knows), but for the
            // resources whose computed view fields a job decides on (the area files' literal routes).
            api.MapGet("/{res}", (string res) => JsonText(stores.Get(res).All()));
            api.MapGet("/{res}/List", (string res) => JsonText(stores.Get(res).All()));
            api.MapGet("/{res}/Light", (string res) => JsonText(stores.Get(res).All()));
            api.MapGet("/{res}/{id:long}", (string res, long id) => One(stores, res, id));
            api.MapGet("/{res}/List/{id:long}", (string res, long id) => One(stores, res, id));
            api.MapGet("/{res}/Light/{id:long}", (string res, long id) => One(stores, res, id));

            // POST {res} answers the new id; POST {res}/bulklist the new ids, in order.
            api.MapPost("/{res}", async (string res, HttpRequest request) =>
            {
                var record = await ReadBody(request) as JsonObject;
                if (record == null)
                    return Error(StatusCodes.Status400BadRequest, "Un objet JSON est attendu");
                return Results.Json(stores.Get(res).Add(record));
            });
            api.MapPost("/{res}/bulklist", async (string res, HttpRequest request) =>
            {
                var list = ReadList(await ReadBody(request));
                if (list == null)
                    return Error(StatusCodes.Status400BadRequest, "Une liste d'objets JSON est attendue");
                return Results.Json(stores.Get(res).AddAll(list));
            });

            // PUT {res}/{id} answers the id; PUT {res}/bulklist the ids (each record by its
            // Identifiant).
            api.MapPut("/{res}/bulklist", async (string res, HttpRequest request) =>
            {
                var list = ReadList(await ReadBody(request));
                if (list == null)
                    return Error(StatusCodes.Status400BadRequest, "Une liste d'objets JSON est attendue");
                var missing = stores.Get(res).PutAll(list);
                if (missing != null)
                    return NotFound(res, missing.Value);
                return Results.Json(list.Select(Store.IdOf).ToList());
            });
            api.MapPut("/{res}/{id:long}", async (string res, long id, HttpRequest request) =>
            {
                var record = await ReadBody(request) as JsonObject;
                if (record == null)
                    return Error(StatusCodes.Status400BadRequest, "Un objet JSON est attendu");
                if (!stores.Get(res).Put(id, record))
                    return NotFound(res, id);
                return Results.Json(id);
            });

            api.MapDelete("/{res}/{id:long}", (string res, long id) =>
                stores.Get(res).Remove(id) ? Results.Json(true) : NotFound(res, id));

            // Two-id join stores (BaseDataStoreCloudNN): a record is found by its pair
            // {res}/{idLeft}/{idRight}, listed by one side {res}/Left/{id} and {res}/Right/{id},
            // the views likewise under {res}/List; GET {res}, GET {res}/List and POST {res} are the
            // routes above. The pair is read from the record (Store.PairOf).
            api.MapGet("/{res}/{left:long}/{right:long}", (string res, long left, long right) => OnePair(stores, res, left, right));
            api.MapGet("/{res}/List/{left:long}/{right:long}", (string res, long left, long right) => OnePair(stores, res, left, right));
            api.MapGet("/{res}/Left/{id:long}", (string res, long id) => Pairs(stores, res, id, null));
            api.MapGet("/{res}/Right/{id:long}", (string res, long id) => Pairs(stores, res, null, id));
            api.MapGet("/{res}/List/Left/{id:long}", (string res, long id) => Pairs(stores, res, id, null));
            api.MapGet("/{res}/List/Right/{id:long}", (string res, long id) => Pairs(stores, res, null, id));

            // Lines of a master record (the stores' Get{Details}Async, e.g.
            // Commande_Clients/5/Detail_Commande_Client): the records of the child's store whose
            // property named after the master (res, or res without the plural s of one of its
            // words) holds that id. The child's store is the first holding records of child and
            // the names spelt like it with the plural s on any one word (Detail_Commande_Clients,
            // Details_Commande_Fournisseur -> Detail_Commande_Fournisseurs, Contrat_Ventes ->
            // Contrats_Vente). A child that res's own records hold as a property is their parent
            // (GetItemsOf{Parent}, e.g. Conteneurs/5/Transitaire): res's records whose child holds the id.
            // Lines whose computed view fields a job reads are an area file's literal route.
            api.MapGet("/{res}/{id:long}/{child}", (string res, long id, string child) =>
                JsonText(new JsonArray(OfMaster(stores, res, id, child).ToArray<JsonNode>())));

            // PUT {res}/{idLeft}/{idRight} replaces the record of that pair (it keeps its
            // Identifiant) and answers that Identifiant.
            api.MapPut("/{res}/{left:long}/{right:long}", async (string res, long left, long right, HttpRequest request) =>
            {
                var record = await ReadBody(request) as JsonObject;
                if (record == null)
                    return Error(StatusCodes.Status400BadRequest, "Un objet JSON est attendu");
                var found = stores.Get(res).Pairs(res, left, right).FirstOrDefault();
                if (found == null || !stores.Get(res).Put(Store.IdOf(found), record))
                    return NotFound(res, left, right);
                return Results.Json(Store.IdOf(found));
            });
            api.MapDelete("/{res}/{left:long}/{right:long}", (string res, long left, long right) =>
            {
                var found = stores.Get(res).Pairs(res, left, right).FirstOrDefault();
                if (found == null || !stores.Get(res).Remove(Store.IdOf(found)))
                    return NotFound(res, left, right);
                return Results.Json(true);
            });

            // Records of a parent (the stores' GetItemsOf{Parent}Async): {res}/{parent}/{id} lists
            // the records whose property named parent holds that id, e.g.
            // Contact_Prospects/Suivi_Commercial/5. The literal and two-id routes above come first.
            // A name that the stored records do not hold as a property is no parent but a query of
            // its own (e.g. Articles/GetTypesTransportofFournisseur/3, read as a text): unknown, as before.
            api.MapGet("/{res}/{parent}/{id:long}", (string res, string parent, long id, HttpRequest request) =>
            {
                var records = stores.Get(res).Where(r => true).ToList();
                if (records.Count > 0 && !records.Any(r => r.Any(p => string.Equals(p.Key, parent, System.StringComparison.OrdinalIgnoreCase))))
                    return Error(StatusCodes.Status404NotFound, "Route inconnue : " + request.Method + " " + request.Path);
                return JsonText(new JsonArray(records.Where(r => Store.LongOf(r, parent) == id).ToArray<JsonNode>()));
            });

            // Records whose properties hold the values the route names (text of the value,
            // case-insensitive): {res}/Light/{property}/{value}, e.g. Clients/Light/Identifiant/5,
            // and {res}/{p1}/{v1}/{p2}/{v2}, e.g. Contrat_Vente_Contenus/Contrat_Vente/5/Version/2.
            api.MapGet("/{res}/Light/{property}/{value}", (string res, string property, string value) =>
                JsonText(new JsonArray(stores.Get(res).Where(r => Holds(r, property, value)).ToArray<JsonNode>())));
            api.MapGet("/{res}/{p1}/{v1}/{p2}/{v2}", (string res, string p1, string v1, string p2, string v2) =>
                JsonText(new JsonArray(stores.Get(res).Where(r => Holds(r, p1, v1) && Holds(r, p2, v2)).ToArray<JsonNode>())));

            // ArticleDataStoreCloud.GetArticlesNonMarchandiseAsync: the articles whose
            // IsNotMarchandise (Article) is true.
            api.MapGet("/Articles/GetArticlesNonMarchandiseLight", () =>
                JsonText(new JsonArray(stores.Get("Articles").Where(r => Holds(r, "IsNotMarchandise", "true")).ToArray<JsonNode>())));

            MapFormRoutes(api, stores);
            MapStartRoutes(api, stores);
            MapDashboardRoutes(api, stores);
            MapWarehouseRoutes(api, stores);
            MapPurchasingRoutes(api, stores);
            MapQualityAndStaffRoutes(api, stores);
            MapStockRoutes(api, stores);
            MapSalesRoutes(api, stores);

            // Anything else: a plain 404 whose text the client keeps (ByPassErrorSaveService).
            app.MapFallback("{*path}", (HttpRequest request) =>
                Error(StatusCodes.Status404NotFound, "Route inconnue : " + request.Method + " " + request.Path));

            app.Run();
        }

        private static IResult One(Stores stores, string res, long id)
        {
            var record = stores.Get(res).Find(id);
            return record == null ? NotFound(res, id) : JsonText(record);
        }

        /// <summary>
        /// The record, or JSON null when there is none (the client reads no record).
        /// </summary>
        private static IResult OneOrNull(JsonObject record)
        {
            return record == null ? Results.Text("null", "application/json") : JsonText(record);
        }

        private static IResult OnePair(Stores stores, string res, long left, long right)
        {
            var record = stores.Get(res).Pairs(res, left, right).FirstOrDefault();
            return record == null ? NotFound(res, left, right) : JsonText(record);
        }

        private static IResult Pairs(Stores stores, string res, long? left, long? right)
        {
            return JsonText(new JsonArray(stores.Get(res).Pairs(res, left, right).ToArray<JsonNode>()));
        }

        private static IEnumerable<JsonObject> OfMaster(Stores stores, string res, long id, string child)
        {
            var own = stores.Get(res).Where(r => r.Any(p => string.Equals(p.Key, child, System.StringComparison.OrdinalIgnoreCase))).ToList();
            if (own.Count > 0)
                return own.Where(r => Store.LongOf(r, child) == id);
            var store = NamesWithoutPlural(child).SelectMany(n => Enumerable.Range(0, n.Split('_').Length)
                    .Select(i => string.Join("_", n.Split('_').Select((w, j) => j == i ? w + "s" : w))))
                .Prepend(child).Select(stores.Get).FirstOrDefault(s => s.All().Count > 0) ?? stores.Get(child);
            var masters = NamesWithoutPlural(res);
            return store.Where(r => r.Any(p => masters.Any(m => string.Equals(p.Key, m, System.StringComparison.OrdinalIgnoreCase))
                && p.Value is JsonValue value && value.TryGetValue(out long key) && key == id));
        }

        /// <summary>
        /// The records of res whose property holds the id (a relation that a literal route names).
        /// </summary>
        private static IResult LinkedRecords(Stores stores, string res, string property, long id)
        {
            return JsonText(new JsonArray(stores.Get(res).Where(r => Store.LongOf(r, property) == id).ToArray<JsonNode>()));
        }

        /// <summary>
        /// A resource name and the name without the plural s that ends one of its words
        /// (Commande_Clients, Contrats_Vente -> Commande_Client, Contrat_Vente).
        /// </summary>
        private static List<string> NamesWithoutPlural(string name)
        {
            var words = name.Split('_');
            return Enumerable.Range(0, words.Length).Where(i => words[i].EndsWith("s"))
                .Select(i => string.Join("_", words.Select((w, j) => j == i ? w.Substring(0, w.Length - 1) : w)))
                .Append(name).ToList();
        }

        private static bool Holds(JsonObject record, string property, string value)
        {
            var node = record.FirstOrDefault(p => string.Equals(p.Key, property, System.StringComparison.OrdinalIgnoreCase)).Value;
            return node is JsonValue && string.Equals(node.ToString(), value, System.StringComparison.OrdinalIgnoreCase);
        }

        private static async Task<JsonNode> ReadBody(HttpRequest request)
        {
            try
            {
                return await JsonNode.ParseAsync(request.Body);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        private static List<JsonObject> ReadList(JsonNode body)
        {
            if (body is not JsonArray array || array.Any(n => n is not JsonObject))
                return null;
            var list = array.Select(n => n.AsObject()).ToList();
            array.Clear();
            return list;
        }

        private static string Text(JsonNode node)
        {
            return node is JsonValue value && value.TryGetValue(out string text) ? text : null;
        }

        private static IResult JsonText(JsonNode node)
        {
            return Results.Text(node.ToJsonString(), "application/json");
        }

        private static IResult NotFound(string res, long id)
        {
            return Error(StatusCodes.Status404NotFound, "Aucun enregistrement " + id + " dans " + res);
        }

        private static IResult NotFound(string res, long left, long right)
        {
            return Error(StatusCodes.Status404NotFound, "Aucun enregistrement " + left + "/" + right + " dans " + res);
        }

        private static IResult Error(int status, string message)
        {
            return Results.Text(message, "text/plain; charset=utf-8", null, status);
        }
    }
}
