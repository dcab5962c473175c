/*
 * Checks the purchasing routes against the back end fixture: the reception calendar page's load,
 * filtered by the shell's selected depot, and three data store queries. Those queries return the
 * purchase price in force on a day, the dollar envelopes still open on a day with their balance,
 * and an article's packaging charge summed from its materials' prices. Each test seeds rows
 * through the stores of DataAccessService.Current and links them by the identifiers that
 * AddEntityAsync returns as Item2. It then reads the rows back through the route under test. The
 * constructor points ApiRest at the fixture first, because ApiRest's address and port are changed
 * through static calls that other test classes also make.
 */
using SelvoFen.App.Constants;
using SelvoFen.App.Rise.Mvvm.Enumerations;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Achats;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Tests;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace SelvoFen.Mvvm.Tests
{
    // The reception calendar as the shell builds and loads it, but for its right-click menu of WPF
    // MenuItems and its grid's columns (ColonneRangement, CustomDataProvider: WPF types too): the
    // load keeps the rows it reads.
    public class CalendrierReceptions : CalendrierReceptionsPageViewModel
    {
        /// <summary>
        /// Left empty so that building the page creates none of its WPF menu items.
        /// </summary>
        protected override void InitializeContextMenu() { }
        /// <summary>
        /// Replaces the page's own load with a plain fetch: the cancellation token is passed on,
        /// and the search patterns and the two flags are ignored.
        /// </summary>
        protected override async Task LoadDataImplement(CancellationToken cts, List<Tuple<Operator, string>> searchPatterns = null, bool calledByLoadedAsync = false, bool withReload = true)
        {
            // Keeps the fetched rows in AllItems for the assertions; a null fetch leaves AllItems
            // null, not empty.
            AllItems = (await GetAllItemsAsync(cts))?.ToList();
        }
    }

    /// <summary>
    /// Sharing the fixture's collection keeps these tests from running in parallel with the other
    /// tests of that collection, which change the same shell and REST settings.
    /// </summary>
    [Collection(BackendFixture.Collection)]
    public class PurchasingRoutesTests
    {
        /// <summary>
        /// Runs before every test of the class.
        /// </summary>
        public PurchasingRoutesTests(BackendFixture b) { ApiRest.ChangeAdress(b.Address); ApiRest.ChangePort(b.Port); }

        [Fact]
        public async Task TheReceptionCalendar_ListsTheSupplierOrdersOfItsDepot()
        {
            var data = DataAccessService.Current;
            // Two depots, so that the calendar's depot filter has an order to leave out.
            var depot = (await data.DepotDataStore.AddEntityAsync(new Depot { Libelle = "Dépôt réceptions" })).Item2;
            var autre = (await data.DepotDataStore.AddEntityAsync(new Depot { Libelle = "Autre dépôt" })).Item2;
            var fournisseur = (await data.FournisseurDataStore.AddEntityAsync(new Fournisseur { Raison_Sociale = "Vergers du Sud", Code = "F-CAL" })).Item2;
            var commande = (await data.Commande_FournisseurDataStore.AddEntityAsync(new Commande_Fournisseur { Numero = "CF-CAL1", Fournisseur = fournisseur, Depot = depot, Date_Livraison = new DateTime(2026, 4, 7) })).Item2;
            // Same supplier and delivery day as the first order, so only its depot can keep it off
            // the calendar.
            var ailleurs = (await data.Commande_FournisseurDataStore.AddEntityAsync(new Commande_Fournisseur { Numero = "CF-CAL2", Fournisseur = fournisseur, Depot = autre, Date_Livraison = new DateTime(2026, 4, 7) })).Item2;

            // The depot picked in the shell is the page's.
            var selected = ShellViewModel.Current.SelectedDepot;
            // Set before the page is built and loaded, so the load sees this depot; only the
            // identifier is filled.
            ShellViewModel.Current.SelectedDepot = new Depot { Identifiant = depot };
            // Built through LazyViewModel, as the shell builds its pages; reading Value creates
            // the instance.
            var page = new LazyViewModel<CalendrierReceptions>(() => new CalendrierReceptions()).Value;
            try
            {
                // Awaiting the command waits for the load to finish before AllItems is read.
                await page.LoadedCommand.Execute();
            }
            finally
            {
                // The shell is one shared instance, so its previous depot is put back even when
                // the load throws.
                ShellViewModel.Current.SelectedDepot = selected;
            }

            // The order of the selected depot must appear exactly once, with its number, supplier
            // name and delivery date mapped onto the row.
            var row = Assert.Single(page.AllItems, x => x.idCommande == commande);
            Assert.Equal(("CF-CAL1", "Vergers du Sud", (DateTime?)new DateTime(2026, 4, 7)), (row.Numero, row.Fournisseur, row.Date_Livraison));
            Assert.DoesNotContain(page.AllItems, x => x.idCommande == ailleurs);
        }

        [Fact]
        public async Task AnArticlesPurchasePriceAtADate_IsTheOneInForceThatDay()
        {
            var prix = DataAccessService.Current.Prix_Achat_ArticleDataStore;
            // Two periods for the same article: this one has an end, and the next starts the day
            // after it with no end.
            await prix.AddEntityAsync(new Prix_Achat_Article { Article = 924001, Montant = 2.4, Date_Debut = new DateTime(2026, 1, 1), Date_Fin = new DateTime(2026, 5, 31) });
            await prix.AddEntityAsync(new Prix_Achat_Article { Article = 924001, Montant = 2.9, Date_Debut = new DateTime(2026, 6, 1) });

            // The asked day falls inside the first period, so 2.4 is expected, not 2.9. The ?.
            // turns a missing price into null, which fails the comparison.
            Assert.Equal(2.4, (await prix.GetItemOfArticleWithDateAsync(924001, new DateTime(2026, 3, 10)))?.Montant);
        }

        [Fact]
        public async Task TheDollarEnvelopesOpenAtADate_HoldAnOpenEnvelope_NotAClosedOne()
        {
            var data = DataAccessService.Current;
            // 1000 with 400 reserved below leaves 600, so this envelope stays open.
            var ouverte = (await data.Enveloppe_DollarDataStore.AddEntityAsync(new Enveloppe_Dollar { Numero = "ENV-O24", Montant = 1000, Date_Debut = new DateTime(2026, 1, 1), Date_Fin = new DateTime(2026, 12, 31) })).Item2;
            // 500 with 500 reserved leaves 0, so this envelope counts as settled and must be left
            // out.
            var soldee = (await data.Enveloppe_DollarDataStore.AddEntityAsync(new Enveloppe_Dollar { Numero = "ENV-S24", Montant = 500, Date_Debut = new DateTime(2026, 1, 1), Date_Fin = new DateTime(2026, 12, 31) })).Item2;
            // Its whole validity ended before the asked day, so it must be left out too.
            var echue = (await data.Enveloppe_DollarDataStore.AddEntityAsync(new Enveloppe_Dollar { Numero = "ENV-E24", Montant = 800, Date_Debut = new DateTime(2025, 1, 1), Date_Fin = new DateTime(2025, 12, 31) })).Item2;
            await data.Reservation_DollarDataStore.AddEntityAsync(new Reservation_Dollar { Libelle = "Acompte", Enveloppe_Dollar = ouverte, Montant = 400 });
            await data.Reservation_DollarDataStore.AddEntityAsync(new Reservation_Dollar { Libelle = "Solde", Enveloppe_Dollar = soldee, Montant = 500 });

            var enveloppes = (await data.Enveloppe_DollarDataStore.GetNonSoldeAndDateValideItemsAsync(new DateTime(2026, 5, 4))).ToList();

            // The envelope's amount less its reservations gives the mapped balance: 1000 − 400 =
            // 600.
            Assert.Equal(600, Assert.Single(enveloppes, x => x.Identifiant == ouverte).MappedInformation_Solde);
            Assert.DoesNotContain(enveloppes, x => x.Identifiant == soldee || x.Identifiant == echue);
        }

        [Fact]
        public async Task AnArticlesREPAtADate_SumsItsMaterialsPricesInForceThatDay_OfItsWeightsKind()
        {
            var data = DataAccessService.Current;
            var nomenclature = (await data.Nomenclature_Eco_EmballageDataStore.AddEntityAsync(new Nomenclature_Eco_Emballage { Code = "N-REP24", Seuil = 100 })).Item2;
            // IsRep given: the light article lists other tests load read it as a plain bool.
            var article = (await data.ArticleDataStore.AddEntityAsync(new Article { IsRep = false, Nomenclature_Eco_Emballage = nomenclature, Poid_Net_UVC = 250 })).Item2;
            // Weights are in grams: 120 of one material and 30 of the other.
            await data.Article_Emballage_MateriauxDataStore.AddEntityAsync(new Article_Emballage_Materiaux { Article = article, Emballage_Materiaux = 924101, Poids_Grammes = 120 });
            await data.Article_Emballage_MateriauxDataStore.AddEntityAsync(new Article_Emballage_Materiaux { Article = article, Emballage_Materiaux = 924102, Poids_Grammes = 30 });
            var prix = data.Prix_Euro_Kilo_Emballage_MateriauxDataStore;
            // First material: PRO price 0.5 until mid-year, then 0.9 from the next line's start.
            await prix.AddEntityAsync(new Prix_Euro_Kilo_Emballage_Materiaux { Emballage_Materiaux = 924101, PRO = true, Montant = 0.5, Date_Debut = new DateTime(2026, 1, 1), Date_Fin = new DateTime(2026, 6, 30) });
            await prix.AddEntityAsync(new Prix_Euro_Kilo_Emballage_Materiaux { Emballage_Materiaux = 924101, PRO = true, Montant = 0.9, Date_Debut = new DateTime(2026, 7, 1) });
            // Non-PRO price of the same material, which must not be summed.
            await prix.AddEntityAsync(new Prix_Euro_Kilo_Emballage_Materiaux { Emballage_Materiaux = 924101, PRO = false, Montant = 5, Date_Debut = new DateTime(2026, 1, 1) });
            // Second material: one open-ended PRO price of 2.
            await prix.AddEntityAsync(new Prix_Euro_Kilo_Emballage_Materiaux { Emballage_Materiaux = 924102, PRO = true, Montant = 2, Date_Debut = new DateTime(2026, 1, 1) });

            // 250 g a unit is over the nomenclature's 100 g: the PRO prices of 10 March, per kilo.
            Assert.Equal(0.5 * 0.120 + 2 * 0.030, await data.ArticleDataStore.GetSommeREPArticleAsync(article, new DateTime(2026, 3, 10)), 3);
        }
    }
}
