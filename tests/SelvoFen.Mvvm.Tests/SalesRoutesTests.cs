/*
 * Checks the sales routes: the invoice generated from an order copies the order's client and
 * lines, the free-number check on order numbers, and the lists of the returns and credit notes
 * pages. The constructor points ApiRest at the shared fixture, and each test seeds its rows
 * through the data stores before calling the route.
 */
using SelvoFen.App.Constants;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Tests;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace SelvoFen.Mvvm.Tests
{
    [Collection(BackendFixture.Collection)]
    public class SalesRoutesTests
    {
        public SalesRoutesTests(BackendFixture b) { ApiRest.ChangeAdress(b.Address); ApiRest.ChangePort(b.Port); }

        [Fact]
        public async Task AnInvoiceGeneratedFromTheOrdersPage_HoldsTheOrdersLines()
        {
            var data = DataAccessService.Current;
            // Keeps any connected user; otherwise it sets one with a matricule.
            ShellViewModel.Current.ConnectedUser ??= new Utilisateur { Matricule = "U042" };
            var client = (await data.ClientDataStore.AddEntityAsync(new Client())).Item2;
            var commande = (await data.Commande_ClientDataStore.AddEntityAsync(new Commande_Client { Numero = "CDC-F1", Client = client })).Item2;
            // Order lines of 3 × 2 and 5 × 1.5, each with its own article.
            var ligne1 = (await data.Detail_Commande_ClientDataStore.AddEntityAsync(new Detail_Commande_Client { Commande_Client = commande, Article = 11, Quantite = 3, Prix_Unitaire = 2 })).Item2;
            var ligne2 = (await data.Detail_Commande_ClientDataStore.AddEntityAsync(new Detail_Commande_Client { Commande_Client = commande, Article = 12, Quantite = 5, Prix_Unitaire = 1.5 })).Item2;

            // What the page's invoice command calls with the order selected.
            var facture = await Commandes_ClientPageViewModel.GenererFactureClient(await data.Commande_ClientDataStore.GetViewItemAsync(commande));

            // The invoice carries the order's client.
            Assert.Equal(client, facture.Client);
            // Sorted by the order line each invoice line points back to, so the check does not
            // depend on the order in which the back end returns them.
            var lignes = (await data.Facture_ClientDataStore.GetDetails_Facture_ClientAsync(facture)).OrderBy(x => x.Detail_Commande_Client).ToList();
            // Each invoice line must point back to its order line and copy its article, quantity
            // and unit price.
            Assert.Equal(new[] { (ligne1, 11L, 3d, 2d), (ligne2, 12L, 5d, 1.5d) },
                lignes.Select(x => (x.Detail_Commande_Client.Value, x.Article.Value, x.Quantite.Value, x.Prix_Unitaire.Value)));
        }

        [Fact]
        public async Task TheFreeNumberCheck_AnswersTakenForAStoredOrderNumber_AndFreeForAnother()
        {
            var data = DataAccessService.Current;
            // An eight-digit random suffix makes a clash with a number stored by an earlier run
            // unlikely.
            var numero = "CDC" + Random.Shared.Next(10000000, 99999999);
            await data.Commande_ClientDataStore.AddEntityAsync(new Commande_Client { Numero = numero });

            // False means the number is taken.
            Assert.False(await data.Commande_ClientDataStore.TestNumeroDispoAsync(numero));
            // One more digit gives a number that nothing here has stored.
            Assert.True(await data.Commande_ClientDataStore.TestNumeroDispoAsync(numero + "9"));
        }

        [Fact]
        public async Task AReturnIsListedByTheReturnsPage_WithWhatIsLeftToReceive_AndByTheCreditNotesPageOnceValidated()
        {
            var data = DataAccessService.Current;
            // A credit note with no return lines, expected only on the financial list.
            var financier = (await data.Avoir_ClientDataStore.AddEntityAsync(new Avoir_Client { Client = 1, Devise = 1, Categorie_Avoir = 1 })).Item2;
            var retour = new Avoir_Client { Client = 1, Devise = 1, Categorie_Avoir = 1 };
            // The id is written back into the object, so the later UpdateEntityAsync saves the
            // same row.
            retour.Identifiant = (await data.Avoir_ClientDataStore.AddEntityAsync(retour)).Item2;
            var ligne = (await data.Avoir_Contenu_ClientDataStore.AddEntityAsync(new Avoir_Contenu_Client
            { Avoir_Client = retour.Identifiant, Retour_Marchandise = true, Quantite_Facture = 10, Quantite_Corrige = 4 })).Item2;
            // A pallet of 2 received against the return line.
            await data.PaletteDataStore.AddEntityAsync(new Palette { Avoir_Contenu_Client = ligne, Quantite = 2 });

            // 6 returned (10 invoiced, 4 kept), 2 back in stock.
            var retours = await data.Avoir_ClientDataStore.GetViewItemsRetoursAsync();
            // 10 − 4 = 6 returned, less the 2 already received, leaves 4 to receive.
            Assert.Equal(4, retours.Single(x => x.Identifiant == retour.Identifiant).Reste_A_Receptionner);
            Assert.DoesNotContain(retours, x => x.Identifiant == financier);
            // Before validation, the return is not on the credit notes list.
            Assert.DoesNotContain(await data.Avoir_ClientDataStore.GetViewItemsFinanciersAsync(), x => x.Identifiant == retour.Identifiant);

            // The returns page's "validate as a credit note".
            retour.Valide_Compta = true;
            // Saving the validated flag moves the return onto the credit notes list, beside the
            // one that was already there.
            await data.Avoir_ClientDataStore.UpdateEntityAsync(retour);
            var avoirs = (await data.Avoir_ClientDataStore.GetViewItemsFinanciersAsync()).Select(x => x.Identifiant).ToList();
            Assert.Contains(financier, avoirs);
            Assert.Contains(retour.Identifiant, avoirs);
        }
    }
}
