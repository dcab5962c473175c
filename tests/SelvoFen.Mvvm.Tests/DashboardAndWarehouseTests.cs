/*
 * Integration tests run against the shared backend fixture. They seed records through the data
 * stores or a raw HTTP post, drive view models through their commands, and then check what the
 * view model or the backend holds. One test checks the direction dashboard's figures for a chosen
 * day, two check the pallet movement and supplier return windows, and one checks the free-location
 * verification. Several tests poll with short delays because their effects can land after the
 * awaited command returns.
 */
using SelvoFen.App.Constants;
using SelvoFen.App.Rise.Mvvm;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Dashboards;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Preparateur;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.InternalEntities;
using SelvoFen.Tests;
using System;
using System.Linq;
using System.Net.Http;
using System.Reactive.Linq;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace SelvoFen.Mvvm.Tests
{
    /// <summary>
    /// All these classes share this xUnit collection, so they use one BackendFixture and never run
    /// in parallel with each other. This matters because each constructor rewrites the static
    /// ApiRest address and port.
    /// </summary>
    [Collection(BackendFixture.Collection)]
    public class DashboardAndWarehouseTests
    {
        private readonly BackendFixture backend;

        public DashboardAndWarehouseTests(BackendFixture backend)
        {
            this.backend = backend;
            // ApiRest is static, so every test class points it at the fixture's backend before any
            // of its tests run.
            ApiRest.ChangeAdress(backend.Address);
            ApiRest.ChangePort(backend.Port);
        }

        [Fact]
        public async Task TheDirectionDashboard_LoadsTheFiguresOfItsDay()
        {
            // Seeds the day's figures directly through the REST endpoint. The CA_N and NB_PALETTES
            // asserted below are the values posted here.
            using (var http = new HttpClient())
                await http.PostAsync(backend.Url + "/TDB_Directions", new StringContent("{\"Date\":\"2026-03-14T00:00:00\",\"CA_N\":1250.5,\"NB_PALETTES\":42}", Encoding.UTF8, "application/json"));

            // Built as the tile builds it (today's figures loaded), then the date picked.
            var dashboard = new DirectionDashboardPageViewModel();
            // Waits up to 10 seconds (500 × 20 ms) for the load the constructor starts, so that
            // load does not overlap the reload for the chosen date.
            for (var i = 0; i < 500 && dashboard.IsLoading; i++)
                await Task.Delay(20);
            dashboard.DateAnalyse = new DateTime(2026, 3, 14);
            await dashboard.LoadedCommand.Execute();

            Assert.Equal(1250.5, dashboard.CA_N);
            Assert.Equal(42, dashboard.NB_PALETTES);
        }

        [Fact]
        public async Task TheMovementWindow_FindsAPalletByItsSscc_AndMovesItToAFreeAddress()
        {
            var data = DataAccessService.Current;
            await data.Type_Mouvement_InterneDataStore.AddEntityAsync(new Type_Mouvement_Interne { Libelle = "Déplacement", IsDeplacement = true });
            var salle = (await data.SalleDataStore.AddEntityAsync(new Salle { Numero = "S4" })).Item2;
            // The allée, rayon and hauteur are fetched or created, so the last test, which asks
            // for the same numbers, reuses them.
            var allee = await Adresse_DepotGenerator.GetOrCreateAllee(1);
            var rayon = await Adresse_DepotGenerator.GetOrCreateRayon(9);
            var bas = await Adresse_DepotGenerator.GetOrCreateHauteur(1);
            var haut = await Adresse_DepotGenerator.GetOrCreateHauteur(2);
            // The departure and arrival addresses differ only by their hauteur, 1 versus 2.
            var depart = (await data.Adresse_DepotDataStore.AddEntityAsync(new Adresse_Depot { Depot = 41, Salle = salle, Allee = allee, Rayon = rayon, Hauteur = bas })).Item2;
            var arrivee = (await data.Adresse_DepotDataStore.AddEntityAsync(new Adresse_Depot { Depot = 41, Salle = salle, Allee = allee, Rayon = rayon, Hauteur = haut })).Item2;
            var palette = (await data.PaletteDataStore.AddEntityAsync(new Palette { Numero = "003761234500000417", Article = 5, Depot = 41, Adresse_Depot = depart, Quantite_Restante = 12 })).Item2;

            // The window opened on the pallet's number finds it, then moves it to the free address
            // scanned by its full text.
            var window = new MouvementPaletteWindowViewModel(new Vue_Palette_List_Light_Stock { Numero = "003761234500000417" });
            await window.LoadedCommand.Execute();
            Assert.Equal(palette, window.PaletteToMove?.Identifiant);
            // The scanned text must resolve to the arrival address, which holds no pallet.
            window.Verification_AdresseDeplacement = "S4010902";
            await window.DeplacerCommand.Execute();
            // Polls up to 5 seconds (100 × 50 ms) until the pallet shows the arrival address,
            // since the move may be written after the command completes.
            for (int i = 0; i < 100 && (await data.PaletteDataStore.GetItemAsync(palette, true)).Adresse_Depot != arrivee; i++)
                await Task.Delay(50);

            Assert.Equal(arrivee, (await data.PaletteDataStore.GetItemAsync(palette, true)).Adresse_Depot);
            // Exactly one internal movement must record this pallet going from the departure
            // address to the arrival address.
            Assert.Single((await data.Mouvement_InterneDataStore.GetItemsAsync()).Where(x => x.Palette_IN == palette && x.Adresse_Depot_IN == arrivee && x.Adresse_Depot_OUT == depart));
        }

        [Fact]
        public async Task TheSupplierReturnWindow_TakesASettledPalletOnTheCorrectionRight()
        {
            // With Quantite_Restante at 0, this is the settled pallet that the window is later
            // handed.
            var palette = (await DataAccessService.Current.PaletteDataStore.AddEntityAsync(new Palette { Numero = "003761234500000424", Article = 5, Depot = 41, Quantite_Restante = 0 })).Item2;
            SecurityService.Current.Initialize(new GlobalSecurity(null, new Security { Contenu = "{\"PalettePermettreCorrectionEdition\":true}" }, null));
            // The first callback answers true to every confirmation.
            MessageBoxService.Current.Initialize((text, b) => true, null, null, null, null, null, null, null);

            // The scan finds no pallet, so the settled one the window was given is taken once
            // the user, who holds the right, confirms.
            var window = new RetourFournisseurWindowViewModel { SCAN = "003761234500000431", PaletteHacked = new Vue_Palette_List_Light_Stock { Identifiant = palette } };
            await window.LoadedCommand.Execute();

            Assert.Equal(palette, window.PaletteToMove?.Identifiant);
            // Resets both singletons so later tests in the collection do not inherit the right or
            // the automatic confirmation.
            SecurityService.Current.Initialize(null);
            MessageBoxService.Current.Initialize(null, null, null, null, null, null, null, null);
        }

        [Fact]
        public async Task ALocationIsFree_WhenItsPalletHasRoomForTheQuantity()
        {
            var data = DataAccessService.Current;
            var salle = (await data.SalleDataStore.AddEntityAsync(new Salle { Numero = "S7" })).Item2;
            var adresse = (await data.Adresse_DepotDataStore.AddEntityAsync(new Adresse_Depot { Depot = 47, Salle = salle, Allee = await Adresse_DepotGenerator.GetOrCreateAllee(1), Rayon = await Adresse_DepotGenerator.GetOrCreateRayon(9), Hauteur = await Adresse_DepotGenerator.GetOrCreateHauteur(1) })).Item2;
            await data.PaletteDataStore.AddEntityAsync(new Palette { Numero = "003761234500000479", Article = 5, Depot = 47, Adresse_Depot = adresse, Quantite = 20, Quantite_Restante = 12 });

            // With Quantite 20 and Quantite_Restante 12, the pallet has room for 8, so 5 is
            // expected to pass and 9 to fail.
            Assert.Equal(Verifications.OK, Verifications.String.EmplacementLibre("S7010901", 5).Item1);
            Assert.Equal(Verifications.KO, Verifications.String.EmplacementLibre("S7010901", 9).Item1);
        }
    }
}
