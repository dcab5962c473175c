using SelvoFen.App.Services;
using SelvoFen.Entities_Views;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Dashboards
{
    /// <summary>
    /// Stock dashboard: for the month analysed, the rankings of the stock by family, brand, article
    /// and supplier, in value (€), in weight (KG) and in number of pallets, each with its share of
    /// the total and its progression against the same month of the previous year. The figures come
    /// from the monthly storage table (TDB_Stockage_Temporary).
    /// </summary>
    public class StocksDashboardPageViewModel : ObservablePageViewModel
    {
        #region Properties

        /// <summary>
        /// Month analysed; its year is compared with the previous one.
        /// </summary>
        [Reactive] public DateTime DateAnalyse { get; set; } = DateTime.Today;

        [Reactive] public List<ItemTop> Valorisation_TopFamilles { get; set; }
        [Reactive] public List<ItemTop> Valorisation_TopMarques { get; set; }
        [Reactive] public List<ItemTop> Valorisation_TopArticles { get; set; }
        [Reactive] public List<ItemTop> Valorisation_TopFournisseurs { get; set; }

        [Reactive] public List<ItemTop> Poids_TopFamilles { get; set; }
        [Reactive] public List<ItemTop> Poids_TopMarques { get; set; }
        [Reactive] public List<ItemTop> Poids_TopArticles { get; set; }
        [Reactive] public List<ItemTop> Poids_TopFournisseurs { get; set; }

        [Reactive] public List<ItemTop> Nb_Palette_TopFamilles { get; set; }
        [Reactive] public List<ItemTop> Nb_Palette_TopMarques { get; set; }
        [Reactive] public List<ItemTop> Nb_Palette_TopArticles { get; set; }
        [Reactive] public List<ItemTop> Nb_Palette_TopFournisseurs { get; set; }

        #endregion

        #region Constructors

        public StocksDashboardPageViewModel() : base("TDB Stocks")
        {
            this.WhenAnyValue(x => x.DateAnalyse).Skip(1).Subscribe(async x => await GenerateDatas());

            EndConstructor();
        }

        #endregion

        #region Methods

        protected override async Task Initialize()
        {
            await base.Initialize();
            await GenerateDatas();
        }

        /// <summary>
        /// Loads the analysed year against the previous one and rebuilds the twelve rankings from
        /// the rows of the analysed month.
        /// </summary>
        async Task GenerateDatas()
        {
            var values = await DataAccessService.Current.TDB_Stockage_TemporaryDataStore.GetItemsWithDatesAsync(DateAnalyse.Year, DateAnalyse.Year - 1);
            var month = values?.Where(x => x.Annee == DateAnalyse.Year && x.Mois == DateAnalyse.Month).ToList() ?? new List<TDB_Stockage_Temporary>();

            Valorisation_TopFamilles = GenerateTop(month, x => x.FAMILLE, x => x.VALORISATION, x => x.VALORISATION_1, "€");
            Valorisation_TopMarques = GenerateTop(month, x => x.MARQUE, x => x.VALORISATION, x => x.VALORISATION_1, "€");
            Valorisation_TopArticles = GenerateTop(month, x => x.REFERENCE, x => x.VALORISATION, x => x.VALORISATION_1, "€");
            Valorisation_TopFournisseurs = GenerateTop(month, x => x.FOURNISSEUR, x => x.VALORISATION, x => x.VALORISATION_1, "€");

            Poids_TopFamilles = GenerateTop(month, x => x.FAMILLE, x => x.POIDS, x => x.POIDS_1, "KG");
            Poids_TopMarques = GenerateTop(month, x => x.MARQUE, x => x.POIDS, x => x.POIDS_1, "KG");
            Poids_TopArticles = GenerateTop(month, x => x.REFERENCE, x => x.POIDS, x => x.POIDS_1, "KG");
            Poids_TopFournisseurs = GenerateTop(month, x => x.FOURNISSEUR, x => x.POIDS, x => x.POIDS_1, "KG");

            Nb_Palette_TopFamilles = GenerateTop(month, x => x.FAMILLE, x => x.NB_PALETTE, x => x.NB_PALETTE_1, string.Empty);
            Nb_Palette_TopMarques = GenerateTop(month, x => x.MARQUE, x => x.NB_PALETTE, x => x.NB_PALETTE_1, string.Empty);
            Nb_Palette_TopArticles = GenerateTop(month, x => x.REFERENCE, x => x.NB_PALETTE, x => x.NB_PALETTE_1, string.Empty);
            Nb_Palette_TopFournisseurs = GenerateTop(month, x => x.FOURNISSEUR, x => x.NB_PALETTE, x => x.NB_PALETTE_1, string.Empty);
        }

        /// <summary>
        /// One row per label, largest first: the figure, its share of the month's total and its
        /// progression against the comparison figure.
        /// </summary>
        static List<ItemTop> GenerateTop(List<TDB_Stockage_Temporary> rows, Func<TDB_Stockage_Temporary, string> libelle, Func<TDB_Stockage_Temporary, double> value, Func<TDB_Stockage_Temporary, double> value_1, string unit)
        {
            double total = rows.Sum(value);
            return rows.GroupBy(libelle)
                .Select(g => new { Libelle = g.Key, Value = g.Sum(value), Value_1 = g.Sum(value_1) })
                .OrderByDescending(x => x.Value)
                .Select(x => new ItemTop(x.Libelle, x.Value, total != 0 ? x.Value / total * 100 : (double?)null, unit, x.Value - x.Value_1, not1000: true))
                .ToList();
        }

        #endregion
    }
}
