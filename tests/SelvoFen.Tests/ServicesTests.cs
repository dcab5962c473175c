/*
 * Checks the app services that need no back end: the local cache stores, rights granted by
 * `SecurityService`, and the `WaitingFormService` handshake between a waiting task and the one
 * that ends the action. A unique login keeps cached values from earlier runs from matching.
 */
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.InternalEntities;
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Xunit;

namespace SelvoFen.Tests
{
    public class ServicesTests
    {
        [Fact]
        public async Task CacheStoresKeepAndReturnTheirValues()
        {
            var stores = LocalCacheService.Current;
            var login = "user" + Guid.NewGuid().ToString("N");

            await stores.UserConnectedCacheStore.SetLastConnectedUser(new Utilisateur { Identifiant = 7, Login = login });
            var user = await stores.UserConnectedCacheStore.GetLastConnectedUser();
            Assert.Equal(login, user.Login);

            // A list is saved under a key and read back under that key as the array type it was
            // saved as.
            await stores.OfflineDataCacheStore.SaveList("Sex", new[] { new Sex { Libelle = login } });
            Assert.Equal(login, Assert.Single(await stores.OfflineDataCacheStore.LoadList_Data<Sex[]>("Sex")).Libelle);

            // After the reset, the last connected user reads back as null.
            await stores.UserConnectedCacheStore.ResetLastConnectedUser();
            Assert.Null(await stores.UserConnectedCacheStore.GetLastConnectedUser());
        }

        [Fact]
        public void SecurityGrantsAndRefusesBySecurityKeys()
        {
            var security = new SecurityService();
            // Before `Initialize`, a right is refused.
            Assert.False(security.GetSecurity(SecurityKeys.Admin));

            // Rights come from two `Security` records and one group record; a right set true in
            // either user record is granted, while the group's `Admin` false leaves `Admin`
            // refused.
            security.Initialize(new GlobalSecurity(
                new Security { Contenu = "{\"AbonnementCreer\":true}" },
                new Security { Contenu = "{\"AbonnementMenu\":true}" },
                new Security_Group { Contenu = "{\"Admin\":false}" }));

            Assert.True(security.GetSecurity(SecurityKeys.AbonnementMenu));
            Assert.True(security.GetSecurity(SecurityKeys.AbonnementCreer));
            Assert.False(security.GetSecurity(SecurityKeys.Admin));
            // A null key is granted.
            Assert.True(security.GetSecurity(null));
        }

        [Fact]
        public void UserRightsGrantWithoutAGroup()
        {
            var security = new SecurityService();
            // A null group is accepted, and the user's own right alone grants `Admin`.
            security.Initialize(new GlobalSecurity(new Security { Contenu = "{\"Admin\":true}" }, null, null));

            Assert.True(security.GetSecurity(SecurityKeys.Admin));
        }

        [Fact]
        public async Task AWaiterGetsTheResultEndedFromAnotherThread()
        {
            // The returned code pairs the waiter with the later `EndActionAsync` call.
            var code = WaitingFormService.Current.InitializeAction();
            var waiting = Task.Run(() => WaitingFormService.Current.WaitForActionEndingAsync(code));
            // The delay lets the waiter start waiting before the action is ended from another
            // thread.
            await Task.Delay(300);
            var both = Task.WhenAll(waiting, Task.Run(() => WaitingFormService.Current.EndActionAsync(code, "done")));

            // The 5-second race makes a handshake that never completes fail the test instead of
            // hanging it.
            Assert.Same(both, await Task.WhenAny(both, Task.Delay(5000)));
            Assert.Equal("done", await waiting);
        }
    }
}
