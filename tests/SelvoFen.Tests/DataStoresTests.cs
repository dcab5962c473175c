using SelvoFen.App.Constants;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.App.Shared.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.InternalEntities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace SelvoFen.Tests
{
    /// <summary>
    /// 002's data stores, reached as the program reaches them (DataAccessService.Current), against
    /// the back end stand-in.
    /// </summary>
    [Collection(BackendFixture.Collection)]
    public class DataStoresTests
    {
        /// <summary>
        /// Each access reads the shared `Current` instance, so every test uses the same stores and
        /// the same static `ApiRest` settings.
        /// </summary>
        private static DataAccessService Data => DataAccessService.Current;

        public DataStoresTests(BackendFixture backend)
        {
            ApiRest.ChangeAdress(backend.Address);
            ApiRest.ChangePort(backend.Port);
        }

        [Fact]
        public async Task SignInGrantsAStoredUserAndRefusesAWrongPassword()
        {
            var login = "user" + Guid.NewGuid().ToString("N");
            // The stored password is the encrypted form, while `SignIn` below is given the plain
            // text; the test expects the two to match.
            var added = await Data.UtilisateurDataStore.AddEntityAsync(new Utilisateur { Login = login, Password = Encryption.Encryption.Encrypt("secret") });
            Assert.True(added.Item1);

            var signedIn = await Data.SignInDataStore.SignIn(new SignInUser(login, "secret"));
            Assert.True(signedIn.Item1);
            // `Item2` of the add result is the new record's id, which must be the signed-in user's
            // `Identifiant`.
            Assert.Equal(added.Item2, signedIn.Item2.Identifiant);

            var refused = await Data.SignInDataStore.SignIn(new SignInUser(login, "wrong"));
            // A wrong password gives `false` with no user, not an exception.
            Assert.False(refused.Item1);
            Assert.Null(refused.Item2);
        }

        [Fact]
        public async Task TwoStoresAddListReadUpdateAndDelete()
        {
            await Crud(Data.SexDataStore, new Sex { Libelle = "F" }, x => x.Libelle, (x, v) => x.Libelle = v);
            await Crud(Data.PaysDataStore, new Pays { Libelle = "France", Code = "FR" }, x => x.Libelle, (x, v) => x.Libelle = v);
        }

        /// <summary>
        /// Runs one full add/read/update/delete cycle on a store. `TView` derives from `T`, so the
        /// same `read` delegate works on both entities and view items.
        /// </summary>
        private static async Task Crud<T, TView>(BaseDataStoreCloud<T, TView> store, T item, Func<T, string> read, Action<T, string> write)
            where T : EntityWithoutCreationInformations, new()
            where TView : class, T, new()
        {
            var added = await store.AddEntityAsync(item);
            Assert.True(added.Item1);
            // The id returned by the add is copied onto the item, because the update and the reads
            // below address the record by it.
            item.Identifiant = added.Item2;
            var text = read(item);

            Assert.Contains(await store.GetItemsAsync(), x => x.Identifiant == item.Identifiant && read(x) == text);
            Assert.Equal(text, read(await store.GetItemAsync(item.Identifiant)));

            // Example: "France" becomes "France (2)"; the update is expected to return `(true,
            // same id)`.
            write(item, text + " (2)");
            Assert.Equal(Tuple.Create(true, item.Identifiant), await store.UpdateEntityAsync(item));
            // Reading through the view route checks that the view reflects the update and not only
            // the entity.
            Assert.Equal(text + " (2)", read(await store.GetViewItemAsync(item.Identifiant)));

            Assert.True(await store.DeleteEntityAsync(item.Identifiant));
            // After a delete, a single read gives null rather than throwing.
            Assert.Null(await store.GetItemAsync(item.Identifiant));
        }

        [Fact]
        public async Task AJoinStoreFindsUpdatesAndDeletesARecordByItsPairOfIds()
        {
            var store = Data.Article_ClientDataStore;
            // Ticks used as an article id keep this test's pairs apart from rows of other runs, so
            // the left-side list holds only clients 7 and 8.
            var article = DateTime.Now.Ticks;
            Assert.True((await store.AddItemAsync(new Article_Client { Article = article, Client = 7 })).Item1);
            Assert.True((await store.AddItemAsync(new Article_Client { Article = article, Client = 8 })).Item1);

            Assert.Equal(8, (await store.GetItemAsync(article, 8)).Client);
            // `GetItemsLeftAsync` lists the pairs by their first id, here the article.
            Assert.Equal(new long[] { 7, 8 }, (await store.GetItemsLeftAsync(article)).Select(x => x.Client).OrderBy(x => x));
            Assert.True((await store.UpdateItemAsync(new Article_Client { Article = article, Client = 7 })).Item1);

            Assert.True(await store.DeleteItemAsync(article, 7));
            Assert.Null(await store.GetItemAsync(article, 7));
            // Deleting the pair (article, 7) leaves only (article, 8).
            Assert.Single(await store.GetItemsLeftAsync(article));
        }

        [Fact]
        public async Task TheRecordsOfAParentAreListedByItsId()
        {
            var suivi = DateTime.Now.Ticks;
            await Data.Contact_ProspectDataStore.AddEntityAsync(new Contact_Prospect { Suivi_Commercial = suivi, Nom = "Martin" });
            // The second contact belongs to the next id, so a listing that ignored the parent id
            // would return two records.
            await Data.Contact_ProspectDataStore.AddEntityAsync(new Contact_Prospect { Suivi_Commercial = suivi + 1, Nom = "Durand" });

            Assert.Equal("Martin", Assert.Single(await Data.Contact_ProspectDataStore.GetItemsOfSuivi_CommercialAsync(suivi)).Nom);
        }

        [Fact]
        public async Task AFamilleListsItsCategories()
        {
            var famille = DateTime.Now.Ticks;
            await Data.CategorieDataStore.AddEntityAsync(new Categorie { Famille = famille, Libelle = "Agrumes" });

            // Only the `Identifiant` of the passed `Famille` is filled, so that id alone must
            // select the categories.
            Assert.Equal("Agrumes", Assert.Single(await Data.FamilleDataStore.GetCategoriesAsync(new Famille { Identifiant = famille })).Libelle);
        }

        [Fact]
        public async Task BulkListIsAddedAndUpdated()
        {
            var items = new List<Sex> { new Sex { Libelle = "A" }, new Sex { Libelle = "B" } };
            var added = await Data.SexDataStore.AddEntitiesAsync(items);
            Assert.True(added.Item1);
            // The bulk add returns one id per item; two distinct ids show each item got its own
            // record.
            Assert.Equal(2, added.Item2.Distinct().Count());

            // The index suffix gives "Z0" and "Z1", so the last id must read back "Z1".
            items = added.Item2.Select((id, i) => new Sex { Identifiant = id, Libelle = "Z" + i }).ToList();
            var updated = await Data.SexDataStore.UpdateEntitiesAsync(items);
            // The bulk update is expected to return the same ids in the same order.
            Assert.Equal(added.Item2, updated.Item2);
            Assert.Equal("Z1", (await Data.SexDataStore.GetItemAsync(added.Item2.Last())).Libelle);
        }

        [Fact]
        public async Task AnErrorStatusLeavesItsCodeAndMessage()
        {
            // An id with no record: the delete returns `false` instead of throwing.
            Assert.False(await Data.PaysDataStore.DeleteEntityAsync(987654321));

            // The failed call leaves its HTTP status and message in `ByPassErrorSaveService`, and
            // the message names the missing id.
            var error = ByPassErrorSaveService.Current.GetLastErrorMessage();
            Assert.Equal(HttpStatusCode.NotFound, error.Item1);
            Assert.Contains("987654321", error.Item2);
        }

        [Fact]
        public void VersionCheckWarnsOnlyOnADifferingVersion()
        {
            var warnings = new List<string>();
            // Only the fourth callback is supplied; it collects each warning text shown.
            MessageBoxService.Current.Initialize(null, null, null, (text, enter) => warnings.Add(text), null, null, null, null);
            var checker = GlobalVersionCheckerService.Current;

            bool Check(string version)
            {
                var response = new HttpResponseMessage(HttpStatusCode.OK);
                if (version != null)
                    response.Headers.Add(GlobalVersion.VERSION_NAME, version);
                // `LastCheck` is cleared before each call, so all three checks start from the same
                // state.
                checker.LastCheck = null;
                return checker.Check(response);
            }

            // A matching version and a missing header both pass without a warning; only a
            // differing version returns `false` and warns once, naming that version.
            Assert.True(Check(GlobalVersion.VERSION));
            Assert.True(Check(null));
            Assert.Empty(warnings);
            Assert.False(Check("0.0.1"));
            Assert.Single(warnings);
            Assert.Contains("0.0.1", warnings[0]);
        }
    }
}
