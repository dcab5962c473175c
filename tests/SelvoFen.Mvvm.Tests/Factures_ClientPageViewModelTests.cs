/*
 * Checks that assigning payment to client invoices marks an unpaid invoice as paid on the day
 * chosen in the date dialog, and clears a paid one back to unpaid with no date. The Factures
 * subclass builds the page without its right-click menu. A navigation handler answers the date
 * dialog by setting the day and validating. A finally block resets the handler even when the call
 * fails.
 */
using SelvoFen.App.Constants;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Tests;
using System;
using System.Threading.Tasks;
using Xunit;

namespace SelvoFen.Mvvm.Tests
{
    // The invoices page as the shell builds it, but for its right-click menu of WPF MenuItems.
    public class Factures : Factures_ClientPageViewModel { protected override void InitializeContextMenu() { } }

    [Collection(BackendFixture.Collection)]
    public class Factures_ClientPageViewModelTests
    {
        public Factures_ClientPageViewModelTests(BackendFixture b) { ApiRest.ChangeAdress(b.Address); ApiRest.ChangePort(b.Port); }

        [Fact]
        public async Task AssigningPayment_PaysAnUnpaidInvoiceOnTheDayAnswered_AndClearsAPaidOne()
        {
            var data = DataAccessService.Current;
            var unpaid = (await data.Facture_ClientDataStore.AddEntityAsync(new Facture_Client { Numero = "FC-P1" })).Item2;
            var paid = (await data.Facture_ClientDataStore.AddEntityAsync(new Facture_Client { Numero = "FC-P2", Paye = true, Date_Paiement = new DateTime(2026, 1, 5) })).Item2;
            var day = new DateTime(2026, 3, 2);

            // The date dialog as the user answers it: the day picked, then Valider.
            WindowNavigationService.Current.Initialize(vm =>
            {
                // Only the date dialog is answered; any other window the page shows is left as it
                // is.
                if (vm is AskDatesWindowViewModel ask)
                {
                    ask.Date_Debut = day;
                    // Waited on synchronously, because the navigation handler is a synchronous
                    // callback.
                    ask.ValidateAsync().Wait();
                }
            }, null);
            try
            {
                var page = new LazyViewModel<Factures>(() => new Factures()).Value;
                // Both invoices go in one call, one unpaid and one already paid, and the call must
                // report success.
                Assert.True(await page.AffecterPaiementAsync(new[] { await data.Facture_ClientDataStore.GetViewItemAsync(unpaid), await data.Facture_ClientDataStore.GetViewItemAsync(paid) }));
            }
            finally
            {
                WindowNavigationService.Current.Initialize(null, null);
            }

            var nowPaid = await data.Facture_ClientDataStore.GetItemAsync(unpaid);
            var nowUnpaid = await data.Facture_ClientDataStore.GetItemAsync(paid);
            Assert.Equal((true, (DateTime?)day), (nowPaid.Paye, nowPaid.Date_Paiement));
            // The invoice that was paid ends with Paye false and no payment date; it is not paid
            // again on the new day.
            Assert.Equal((false, (DateTime?)null), (nowUnpaid.Paye, nowUnpaid.Date_Paiement));
        }
    }
}
