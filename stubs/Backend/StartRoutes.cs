// Stand-in for the product's REST server (not in the first commit): the special routes read on
// the start path (ShellViewModel's security step), by the home page (003 Controls/Home) and when
// the main window closes (001 MainWindow.OnClosing), each computed from the stores.
using System;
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
        private static void MapStartRoutes(RouteGroupBuilder api, Stores stores)
        {
            // UtilisateurDataStoreCloud.GetSecurityOfAuthenticatedUserAsync reads a GlobalSecurity:
            // the user's Security (Utilisateur.Security), his group's Security_Group
            // (Utilisateur.Security_Group) and the public rights (the Security whose IsDefaultRights
            // is true).
            api.MapGet("/Securitys/Mine/{idUser:long}", (long idUser) =>
            {
                var user = stores.Get("Utilisateurs").Find(idUser);
                return JsonText(new JsonObject
                {
                    ["UserSecurity"] = user == null ? null : stores.Get("Securitys").Find(Store.LongOf(user, "Security") ?? 0),
                    ["UserGroupSecurity"] = user == null ? null : stores.Get("Security_Groups").Find(Store.LongOf(user, "Security_Group") ?? 0),
                    ["PublicSecurity"] = stores.Get("Securitys").Where(r => Holds(r, "IsDefaultRights", "true")).FirstOrDefault(),
                });
            });

            // Barometre_SocialDataStoreCloud.HasConnectedTodayAsync / HasDisconnectedTodayAsync: a
            // mood of that user dated today, given at connection (Connexion_Deconnexion true) or at
            // disconnection (false), is stored.
            api.MapGet("/Barometre_Socials/HasConnectedToday/{id:long}", (long id) => Results.Json(MoodToday(stores, id, true)));
            api.MapGet("/Barometre_Socials/HasDisconnectedToday/{id:long}", (long id) => Results.Json(MoodToday(stores, id, false)));

            // CitationDataStoreCloud.GetRandomItemAsync: one stored quote drawn at random, null when
            // there is none.
            api.MapGet("/Citations/GetRandomItem", () =>
            {
                var citations = stores.Get("Citations").Where(r => true).ToList();
                return citations.Count == 0 ? Results.Text("null", "application/json") : JsonText(citations[Random.Shared.Next(citations.Count)]);
            });

            // Message_AccueilDataStoreCloud.GetItemsToShowTodayAsync: the messages whose
            // Date_Debut..Date_Fin holds today.
            api.MapGet("/Message_Accueils/GetItemsToShowToday", () =>
                JsonText(new JsonArray(stores.Get("Message_Accueils").Where(r => Covers(r, DateTime.Today)).ToArray<JsonNode>())));

            // SalarieDataStoreCloud's home lists (HomeInfoUsersViewModel): on leave today (a Conge
            // whose dates hold today), working remotely today (TeleTravail_{day}_Matin or _AM), in
            // a training today (Formation_Participants of a Formation whose dates hold today),
            // whose birthday is today, and whose birthday falls later this week (to Sunday).
            api.MapGet("/Salaries/SalariesAbsents", () => Salaries(stores, s =>
                stores.Get("Conges").Where(c => Store.LongOf(c, "Salarie") == Store.IdOf(s) && Covers(c, DateTime.Today)).Any()));
            api.MapGet("/Salaries/SalariesTeletravail", () => Salaries(stores, s =>
                Teletravail(DateTime.Today.DayOfWeek) is string day && (Holds(s, "TeleTravail_" + day + "_Matin", "true") || Holds(s, "TeleTravail_" + day + "_AM", "true"))));
            api.MapGet("/Salaries/SalariesFormation", () => Salaries(stores, s =>
                stores.Get("Formation_Participantss").Where(p => Store.LongOf(p, "Salarie") == Store.IdOf(s)
                    && stores.Get("Formations").Find(Store.LongOf(p, "Formation") ?? 0) is JsonObject f && Covers(f, DateTime.Today)).Any()));
            api.MapGet("/Salaries/SalariesAnniversaire", () => Salaries(stores, s => BirthdayIn(s, 0, 0)));
            api.MapGet("/Salaries/SalariesAnniversaireWeek", () => Salaries(stores, s => BirthdayIn(s, 1, (7 - (int)DateTime.Today.DayOfWeek) % 7)));

            // CongeDataStoreCloud.GetCongeWithSalarieDateAsync: the leaves of that employee whose
            // dates hold that day (sent as "yyyy-MM-dd 00:00:00.000").
            api.MapGet("/Conges/GetCongeWithSalarieDate/{idSalarie:long}/{date}", (long idSalarie, string date) =>
            {
                if (!DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.None, out var day))
                    return Error(StatusCodes.Status400BadRequest, "Date illisible : " + date);
                return JsonText(new JsonArray(stores.Get("Conges").Where(c => Store.LongOf(c, "Salarie") == idSalarie && Covers(c, day.Date)).ToArray<JsonNode>()));
            });

            // FormationDataStoreCloud.GetFormationWithSalarieDateAsync sends neither the employee nor
            // the date: the trainings whose dates hold today.
            api.MapGet("/Formations/GetFormationWithSalarieDate", () =>
                JsonText(new JsonArray(stores.Get("Formations").Where(f => Covers(f, DateTime.Today)).ToArray<JsonNode>())));
        }

        private static bool MoodToday(Stores stores, long user, bool connexion)
        {
            return stores.Get("Barometre_Socials").Where(r => Store.LongOf(r, "Utilisateur") == user
                && Holds(r, "Connexion_Deconnexion", connexion ? "true" : "false")
                && DateOf(r, "Date_Mood")?.Date == DateTime.Today).Any();
        }

        private static IResult Salaries(Stores stores, Func<JsonObject, bool> predicate)
        {
            return JsonText(new JsonArray(stores.Get("Salaries").Where(predicate).ToArray<JsonNode>()));
        }

        /// <summary>
        /// The Salarie's property names of that weekday (TeleTravail_Lundi_Matin ...); none at the
        /// weekend.
        /// </summary>
        private static string Teletravail(DayOfWeek day)
        {
            return day switch
            {
                DayOfWeek.Monday => "Lundi",
                DayOfWeek.Tuesday => "Mardi",
                DayOfWeek.Wednesday => "Mercredi",
                DayOfWeek.Thursday => "Jeudi",
                DayOfWeek.Friday => "Vendredi",
                _ => null,
            };
        }

        /// <summary>
        /// True when the Date_Naissance's day and month fall from today + first to today + last days.
        /// </summary>
        private static bool BirthdayIn(JsonObject salarie, int first, int last)
        {
            var birth = DateOf(salarie, "Date_Naissance");
            return birth != null && Enumerable.Range(first, Math.Max(0, last - first + 1))
                .Select(i => DateTime.Today.AddDays(i)).Any(d => d.Month == birth.Value.Month && d.Day == birth.Value.Day);
        }

        /// <summary>
        /// True when the record's Date_Debut..Date_Fin (days) holds that day.
        /// </summary>
        private static bool Covers(JsonObject record, DateTime day)
        {
            return DateOf(record, "Date_Debut")?.Date <= day && day <= DateOf(record, "Date_Fin")?.Date;
        }

        /// <summary>
        /// The date held by a record's property (local time; a text without offset is read as
        /// local), else null.
        /// </summary>
        private static DateTime? DateOf(JsonObject record, string name)
        {
            var node = record.FirstOrDefault(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase)).Value;
            return node is JsonValue value && value.TryGetValue(out string text)
                && DateTimeOffset.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out var date) ? date.LocalDateTime : null;
        }
    }
}
