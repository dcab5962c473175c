/*
 * Checks that generating warehouse addresses twice over the same ranges stores each address and
 * each aisle only once on the shared test backend.
 */
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.App.Constants;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Services;
using SelvoFen.Tests;
using Xunit;

namespace SelvoFen.Mvvm.Tests
{
    [Collection(BackendFixture.Collection)]
    public class Adresse_DepotGeneratorTests
    {
        private readonly BackendFixture backend;

        public Adresse_DepotGeneratorTests(BackendFixture backend)
        {
            this.backend = backend;
        }

        [Fact]
        public async Task CreatesEachMissingWarehouseAddressOnce()
        {
            // Points the static ApiRest client at the fixture's backend before any data store is
            // called.
            ApiRest.ChangeAdress(backend.Address);
            ApiRest.ChangePort(backend.Port);

            // Aisles 1 to 2, shelf 3, levels 1 to 2: four addresses, then none more on a second run.
            await Adresse_DepotGenerator.GenerateAdresseDepot(7, 1, 1, 2, 3, 3, 1, 2);
            // This second, identical run is the test of repetition: if it added the addresses
            // again, the count below would be eight instead of four.
            await Adresse_DepotGenerator.GenerateAdresseDepot(7, 1, 1, 2, 3, 3, 1, 2);

            // Filtered to depot 7 because the backend is shared with the other test classes of the
            // collection.
            var adresses = (await DataAccessService.Current.Adresse_DepotDataStore.GetViewItemsAsync(false)).Where(x => x.Depot == 7).ToList();
            var allees = await DataAccessService.Current.AlleeDataStore.GetViewItemsAsync(false);

            Assert.Equal(4, adresses.Count);
            // The aisle numbers are sorted before they are compared, so the order the store
            // returns them in does not matter.
            Assert.Equal(new[] { "01", "02" }, allees.Select(x => x.Numero).OrderBy(x => x));
        }
    }
}
