/*
 * Checks the orders page's row and commands: the quantity left to prepare, the invoiced flag after
 * a proforma and after a real invoice, and the preparation of an order from a sample depot. The
 * constructor points ApiRest at the shared fixture; each test adds a goods line and a non-goods
 * transport line, so the routes are shown to skip the transport line.
 */
using SelvoFen.App.Constants;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Tests;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace SelvoFen.Mvvm.Tests
{
    [Collection(BackendFixture.Collection)]
    public class ViewRoutesTests
    {
        public ViewRoutesTests(BackendFixture b) { ApiRest.ChangeAdress(b.Address); ApiRest.ChangePort(b.Port); }

        [Fact]
        public async Task TheOrdersPagesRow_TellsWhatIsLeftToPrepare_AndInvoicedOnlyOnceARealInvoiceIsMade()
        {
            var data = DataAccessService.Current;
            // A non-goods article that serves as the transport line.
            var transport = (await data.ArticleDataStore.AddEntityAsync(new Article { IsNotMarchandise = true, IsRep = false })).Item2;
            var commande = (await data.Commande_ClientDataStore.AddEntityAsync(new Commande_Client { Numero = "CDC-V1" })).Item2;
            var ligne = (await data.Detail_Commande_ClientDataStore.AddEntityAsync(new Detail_Commande_Client { Commande_Client = commande, Quantite = 10 })).Item2;
            await data.Detail_Commande_ClientDataStore.AddEntityAsync(new Detail_Commande_Client { Commande_Client = commande, Article = transport, Quantite = 1 });
            // 4 picked from the goods line of 10.
            await data.Preparation_ContenuDataStore.AddEntityAsync(new Preparation_Contenu { Commande_Client = commande, Detail_Commande_Client = ligne, Quantite = 4 });

            // 10 of goods less 4 picked; the transport line is never prepared.
            var row = await data.Commande_ClientDataStore.GetViewItemAsync(commande);
            // 10 − 4 = 6; the transport line's 1 is not counted.
            Assert.Equal(6, row.Reste_A_Preparer);

            // A proforma leaves the order open to changes, the invoice closes it (the page's two commands).
            await data.Commande_ClientDataStore.GenerateFactureAsync(commande, true);
            // A proforma (true) leaves the order not invoiced.
            Assert.False((await data.Commande_ClientDataStore.GetViewItemAsync(commande)).MappedInformation_Facturee);
            await data.Commande_ClientDataStore.GenerateFactureAsync(commande);
            // The real invoice marks it as invoiced.
            Assert.True((await data.Commande_ClientDataStore.GetViewItemAsync(commande)).MappedInformation_Facturee);
        }

        [Fact]
        public async Task TheSampleDepotsPreparation_PicksWhatIsLeftOfEachGoodsLine_ThenTheTruckLeaves()
        {
            var data = DataAccessService.Current;
            ShellViewModel.Current.ConnectedUser ??= new Utilisateur { Matricule = "U042" };
            // The depot is flagged as a sample depot.
            var depot = (await data.DepotDataStore.AddEntityAsync(new Depot { Libelle = "Echantillons V2", IsEchantillons = true })).Item2;
            var article = (await data.ArticleDataStore.AddEntityAsync(new Article { Code_Article = "ECH-V2", IsRep = false })).Item2;
            var transport = (await data.ArticleDataStore.AddEntityAsync(new Article { IsNotMarchandise = true, IsRep = false })).Item2;
            var commande = (await data.Commande_ClientDataStore.AddEntityAsync(new Commande_Client { Numero = "CDC-V2", Depot = depot })).Item2;
            var ligne = (await data.Detail_Commande_ClientDataStore.AddEntityAsync(new Detail_Commande_Client { Commande_Client = commande, Article = article, Quantite = 10 })).Item2;
            await data.Detail_Commande_ClientDataStore.AddEntityAsync(new Detail_Commande_Client { Commande_Client = commande, Article = transport, Quantite = 1 });
            await data.Preparation_ContenuDataStore.AddEntityAsync(new Preparation_Contenu { Commande_Client = commande, Detail_Commande_Client = ligne, Quantite = 4 });
            // A pallet of 20 of the same article in the same depot, for the preparation to take
            // from.
            var palette = (await data.PaletteDataStore.AddEntityAsync(new Palette { Article = article, Depot = depot, Lot = 1, Quantite = 20, Quantite_Restante = 20 })).Item2;

            var row = await data.Commande_ClientDataStore.GetViewItemAsync(commande);
            // The same static call as the page's command, given the view row.
            await Commandes_ClientPageViewModel.PreparerAsync(new[] { row });

            // The 6 left of the goods line are taken from the pallet, the transport line is skipped,
            // and the order, prepared, is marked as left.
            var prise = Assert.Single((await data.Commande_ClientDataStore.GetPreparation_ContenusAsync(row)).Where(p => p.Palette == palette));
            // The pallet gives the 6 still left of the goods line.
            Assert.Equal((ligne, 6.0), (prise.Detail_Commande_Client, prise.Quantite));
            // The prepared order is marked as loaded on the truck.
            Assert.True((await data.Commande_ClientDataStore.GetItemAsync(commande)).Parti_Camion == true);
        }
    }
}
