/*
 * Tests of the supplier order page view model, run against the backend that the shared fixture
 * starts; the constructor points ApiRest at the fixture's address and port before each test. The
 * first test stores an order, installs a navigation hook that fills in and validates the
 * pallet-return dialog as it opens, runs RetourPalettesAsync, and then reads the order back. The
 * second test builds two kinds of invoice line with no invoice behind them and checks what they
 * load.
 */
using SelvoFen.App.Constants;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Achats;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Tests;
using System.Threading.Tasks;
using Xunit;

namespace SelvoFen.Mvvm.Tests
{
    [Collection(BackendFixture.Collection)]
    public class Commandes_FournisseurPageViewModelTests
    {
        public Commandes_FournisseurPageViewModelTests(BackendFixture b) { ApiRest.ChangeAdress(b.Address); ApiRest.ChangePort(b.Port); }

        [Fact]
        public async Task PalletReturn_StoresOnTheOrderTheCountsAnsweredInTheDialog()
        {
            var data = DataAccessService.Current;
            // The order starts with one pallet returned, so reading 4 afterwards shows the
            // dialog's answer was written; Item2 is the new identifier.
            var id = (await data.Commande_FournisseurDataStore.AddEntityAsync(new Commande_Fournisseur { Numero = "CF-RP", Nb_Palette_Rendu_Transporteur = 1 })).Item2;

            // The dialog as the user answers it: the fields typed in, then Valider (field checks, then ValidateAsync).
            WindowNavigationService.Current.Initialize(vm =>
            {
                if (vm is AskRetourPalettesWindowViewModel ask)
                {
                    ask.Nb_Palette_Rendu_Transporteur.Value = 4;
                    ask.Nb_BigBag_Rendu_Transporteur.Value = 2;
                    // Validation is only called when the field checks pass; if they fail, the
                    // stored pallet count stays at 1 and the final assert fails.
                    if (ask.SearchAndValidatePropertiesAsync().Result) ask.ValidateAsync().Wait();
                }
            }, null);
            try
            {
                // RetourPalettesAsync is expected to return the identifier of the order it
                // updated.
                Assert.Equal(id, await Commandes_FournisseurPageViewModel.RetourPalettesAsync(await data.Commande_FournisseurDataStore.GetViewItemAsync(id)));
            }
            finally
            {
                // The hook is cleared even if the assert throws, so no later test in the
                // collection gets this dialog answer.
                WindowNavigationService.Current.Initialize(null, null);
            }

            var stored = await data.Commande_FournisseurDataStore.GetItemAsync(id);
            Assert.Equal((4, 2), (stored.Nb_Palette_Rendu_Transporteur, stored.Nb_BigBag_Rendu_Transporteur));
        }

        [Fact]
        public async Task InvoiceLinesWithNoInvoice_LoadWithNoArticles()
        {
            // A line's constructor starts its load.
            var ligne = new Detail_Facture_FournisseurItemViewModel();
            var transport = new Detail_Facture_Fournisseur_TransportItemViewModel();
            await ligne.WaitUntilEndOfLoadingAsync(false);
            await transport.WaitUntilEndOfLoadingAsync(false);

            // A line with no invoice leaves List_Article null, not empty.
            Assert.Null(ligne.List_Article);
            Assert.Null(transport.List_Article);
        }
    }
}
