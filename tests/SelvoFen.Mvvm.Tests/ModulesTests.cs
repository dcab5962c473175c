using SelvoFen.App.Enums;
using SelvoFen.App.Rise.Mvvm.Module;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.InternalEntities;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace SelvoFen.Mvvm.Tests
{
    // In the back end's collection only to run apart from the other tests that set the user's rights.
    [Collection(SelvoFen.Tests.BackendFixture.Collection)]
    public class ModulesTests
    {
        [Fact]
        public async Task EveryModuleOfTheCatalogue_OpensAPage_ShownOnlyWithItsRight()
        {
            await Modules.InitializeModulesDisponiblesAsync(true);
            Assert.Contains(Modules.ModulesDisponibles, x => x.SecuriteKey != null);
            // Every user reaches his own pages (Mon compte): no right is asked for them.
            Assert.All(Modules.ModulesDisponibles.Where(x => x.MainMenu == MainMenus.MonCompte), x => Assert.Null(x.SecuriteKey));

            foreach (var module in Modules.ModulesDisponibles)
            {
                var name = module.Title?.ToString() ?? module.TitleContent;
                Assert.True(module.GoTo != null, name);
                var key = module.SecuriteKey;
                Assert.True(key == null || Enum.IsDefined(key.Value), name);
                SecurityService.Current.Initialize(new GlobalSecurity(null, new Security { Contenu = "{}" }, null));
                Assert.True(SecurityService.Current.GetSecurity(key) == (key == null), name);
                SecurityService.Current.Initialize(new GlobalSecurity(null, new Security { Contenu = "{\"" + key + "\":true}" }, null));
                Assert.True(SecurityService.Current.GetSecurity(key), name);
            }
        }
    }
}
