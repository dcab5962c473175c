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

            foreach (var module in Modules.ModulesDisponibles)
            {
                var name = module.Title?.ToString() ?? module.TitleContent;
                Assert.True(module.GoTo != null, name);
                var key = module.SecuriteKey;
                Assert.True(key != null && Enum.IsDefined(key.Value), name);
                SecurityService.Current.Initialize(new GlobalSecurity(null, new Security { Contenu = "{}" }, null));
                Assert.False(SecurityService.Current.GetSecurity(key), name);
                SecurityService.Current.Initialize(new GlobalSecurity(null, new Security { Contenu = "{\"" + key + "\":true}" }, null));
                Assert.True(SecurityService.Current.GetSecurity(key), name);
            }
        }
    }
}
