using SelvoFen.App.Constants;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace SelvoFen.Tests
{
    /// <summary>
    /// The stock routes of the back end stand-in, through the data store calls the stock pages and
    /// the inventory form make.
    /// </summary>
    [Collection(BackendFixture.Collection)]
    public class StockRoutesTests
    {
        private static DataAccessService Data => DataAccessService.Current;

        public StockRoutesTests(BackendFixture backend)
        {
            ApiRest.ChangeAdress(backend.Address);
            ApiRest.ChangePort(backend.Port);
        }

        [Fact]
        public async Task ThePalettesPageDefaultList_HoldsTheSeededPalletOfItsDepot_AndNotAUsedUpOne()
        {
            // The stand-in started as the README says, with stubs/Backend/seed.json.
            using var seeded = new BackendFixture("seed.json");
            ApiRest.ChangePort(seeded.Port);
            // The seeded data supplies a depot flagged as default.
            var depot = (await Data.DepotDataStore.GetViewItemsAsync(false)).First(x => x.IsDefault);
            // A used-up pallet (`Solde` true) in the same depot, which the list below must leave
            // out.
            await Data.PaletteDataStore.AddEntityAsync(new Palette { Numero = "003761234500000024", Depot = depot.Identifiant, Solde = true });

            // PalettesPageViewModel.GetAllItemsAsync with its defaults: the default depot,
            // !PalettesSoldees (false) and ProduitsMOMOnly (false).
            var list = await Data.PaletteDataStore.GetViewLightStockItemsOfDepotAndSoldeOrNotAsync(depot.Identifiant, !false, false);

            var pallet = Assert.Single(list);
            // The number, remaining quantity and location come from the seed file, not from this
            // test.
            Assert.Equal("003761234500000017", pallet.Numero);
            Assert.Equal(20, pallet.Quantite_Restante);
            Assert.Equal("S1010101", pallet.MappedInformation_Adresse_Depot);
        }

        [Fact]
        public async Task TheInventorySsccCheck_AnswersFreeForAnUnknownSscc_AndTakenForAStoredOne()
        {
            await Data.PaletteDataStore.AddEntityAsync(new Palette { Numero = "003761234500002211", Depot = 22 });

            // An SSCC with no pallet counts as free (`true`) and a stored one as taken (`false`).
            Assert.True(await Data.PaletteDataStore.TestSSCCDisponibleAsync("003761234500002228"));
            Assert.False(await Data.PaletteDataStore.TestSSCCDisponibleAsync("003761234500002211"));
        }

        [Fact]
        public async Task TheStockAtADate_ListsAPalletsQuantityAsItsMovementsLeftItThatDay()
        {
            // `Item2` is the new pallet's id, used to find its row in the dated stock view.
            var palette = (await Data.PaletteDataStore.AddEntityAsync(new Palette { Numero = "003761234500002235", Depot = 22, Quantite = 30, Quantite_Restante = 30, Date_Reception = new DateTime(2031, 1, 5, 10, 0, 0) })).Item2;
            // A correction taking 5 off (as CorrectionPaletteWindowViewModel stores it), then 4 picked.
            await Data.Mouvement_InterneDataStore.AddEntityAsync(new Mouvement_Interne { Palette_OUT = palette, Depot_OUT = 22, Quantite = 5, Date_Mouvement = new DateTime(2031, 1, 20, 9, 0, 0) });
            await Data.Preparation_ContenuDataStore.AddEntityAsync(new Preparation_Contenu { Palette = palette, Quantite = 4, Date_Picking = new DateTime(2031, 1, 25, 14, 0, 0) });

            // Gives null when the pallet has no row in the stock view for that date.
            async Task<double?> QuantiteAu(DateTime date) =>
                (await Data.PaletteDataStore.GetVue_Stock_Palette_A_DateAsync(date)).SingleOrDefault(x => x.idPalette == palette)?.QUANTITE;

            // Before reception there is no row. After reception 30 are in stock, and the day
            // before the correction still shows 30. Once the correction of 5 is in, 25 remain. On
            // the picking day 21 remain, so a picking later on the asked day already counts.
            Assert.Null(await QuantiteAu(new DateTime(2031, 1, 4)));
            Assert.Equal(30, await QuantiteAu(new DateTime(2031, 1, 19)));
            Assert.Equal(25, await QuantiteAu(new DateTime(2031, 1, 24)));
            Assert.Equal(21, await QuantiteAu(new DateTime(2031, 1, 25)));
        }

        [Fact]
        public async Task TheOrderLinesStockCheck_CountsWhatPalletsReservedForOtherClientsHold_NotAPalletOpenOrReservedForItsClient()
        {
            const long article = 2201, client = 2202, autre = 2203;
            // Adds a pallet of the article in depot 22, with its full quantity still remaining,
            // and returns its id.
            async Task<long> Palette(double quantite) =>
                (await Data.PaletteDataStore.AddEntityAsync(new Palette { Article = article, Depot = 22, Quantite = quantite, Quantite_Restante = quantite })).Item2;
            // Creates a reservation, links the pallet to it and, only when a client is given,
            // links that client too; null leaves a reservation with no client.
            async Task Reserve(long palette, long? pour)
            {
                var reservation = (await Data.Palette_ReservationDataStore.AddEntityAsync(new Palette_Reservation { Libelle = "Réservation " + palette })).Item2;
                await Data.Palette_Reservation_PaletteDataStore.AddItemAsync(new Palette_Reservation_Palette { Palette_Reservation = reservation, Palette = palette });
                if (pour is long c)
                    await Data.Palette_Reservation_ClientDataStore.AddItemAsync(new Palette_Reservation_Client { Palette_Reservation = reservation, Client = c });
            }
            // The pallets hold 12 reserved for another client, 7 for the order's client, 5
            // reserved for nobody and 3 not reserved.
            await Reserve(await Palette(12), autre);
            await Reserve(await Palette(7), client);
            await Reserve(await Palette(5), null);
            await Palette(3);

            // Detail_Commande_ClientItemViewModel's stock check, for the order's client and another.
            Assert.Equal(12, await Data.Palette_ReservationDataStore.GetQteReserveParDautresClientsAsync(article, client));
            Assert.Equal(7, await Data.Palette_ReservationDataStore.GetQteReserveParDautresClientsAsync(article, autre));
        }
    }
}
