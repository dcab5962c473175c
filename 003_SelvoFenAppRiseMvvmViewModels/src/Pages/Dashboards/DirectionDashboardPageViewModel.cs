/*
 * Loads the direction dashboard figures for one day and exposes them as bindable properties for
 * the page. Each [Reactive] property raises change notifications, so each assignment in
 * GenerateDatas refreshes the bound view. Initialize makes the first load, for today's date. After
 * that, each new value assigned to DateAnalyse reloads the figures for that day through the
 * subscription set up in the constructor.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities_Views;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Media;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Dashboards
{
    public partial class DirectionDashboardPageViewModel : ObservablePageViewModel
    {
        [Reactive] public double EURO_TO_DOLLAR { get; set; }
        [Reactive] public double DOLLAR_TO_EURO { get; set; }
        [Reactive] public double VALO_TOTAL_STOCK { get; set; }
        [Reactive] public int NB_PALETTES { get; set; }
        [Reactive] public double POIDS_STOCK { get; set; }
        [Reactive] public double SOLDE_DOLLAR { get; set; }
        [Reactive] public double TX_MOYEN_DOLLAR { get; set; }
        [Reactive] public double TX_MOYEN_DOLLAR2 { get; set; }
        [Reactive] public double STOCK_LAVAL_COUVERTURE { get; set; }
        [Reactive] public double STOCK_LAVAL_COUVERTURE_SOL { get; set; }
        [Reactive] public double CA_N { get; set; }
        [Reactive] public double CA_N_1 { get; set; }
        [Reactive] public double POIDS_N { get; set; }
        [Reactive] public double POIDS_N_1 { get; set; }
        [Reactive] public double MARGE_N { get; set; }
        [Reactive] public double MARGE_N_1 { get; set; }
        [Reactive] public double PROG_CA { get; set; }
        [Reactive] public double PROG_POIDS { get; set; }
        [Reactive] public double PROG_MARGE { get; set; }
        [Reactive] public Brush PROG_CA_Foreground { get; set; }
        [Reactive] public Brush PROG_POIDS_Foreground { get; set; }
        [Reactive] public Brush PROG_MARGE_Foreground { get; set; }
        [Reactive] public Brush STOCK_LAVAL_COUVERTURE_Foreground { get; set; }
        [Reactive] public Brush STOCK_LAVAL_COUVERTURE_SOL_Foreground { get; set; }
        [Reactive] public bool SomethingChange { get; set; }
        /// <summary>
        /// The day whose figures are shown. Assigning a new day runs GenerateDatas again, so the
        /// view only needs to bind to this property to change the analysed date.
        /// </summary>
        [Reactive] public DateTime DateAnalyse { get; set; }
        [Reactive] public DateTime? BaseDate { get; set; }
        [Reactive] public DateTime? BaseDate_1 { get; set; }
        [Reactive] public DateTime? LastFacturation { get; set; }
        [Reactive] public string LastFacturationText { get; set; }


        [Reactive] public double CA_JANVIER { get; set; }
        [Reactive] public double CA_FEVRIER { get; set; }
        [Reactive] public double CA_MARS { get; set; }
        [Reactive] public double CA_AVRIL { get; set; }
        [Reactive] public double CA_MAI { get; set; }
        [Reactive] public double CA_JUIN { get; set; }
        [Reactive] public double CA_JUILLET { get; set; }
        [Reactive] public double CA_AOUT { get; set; }
        [Reactive] public double CA_SEPTEMBRE { get; set; }
        [Reactive] public double CA_OCTOBRE { get; set; }
        [Reactive] public double CA_NOVEMBRE { get; set; }

        #region Constructors

        /// <summary>
        /// Analyses today, and again each day DateAnalyse is set to.
        /// </summary>
        public DirectionDashboardPageViewModel() : base("TDB Direction")
        {
            // This is set before the subscription below so that the value WhenAnyValue emits on
            // subscribing is today, not the default DateTime.MinValue, and Skip(1) then drops it.
            // If this line came after subscribing, Skip(1) would drop MinValue instead, and today
            // would be loaded here as well as in Initialize.
            DateAnalyse = DateTime.Today;
            this.WhenAnyValue(x => x.DateAnalyse).Skip(1).Subscribe(async x => await GenerateDatas());

            EndConstructor();
        }

        #endregion

        #region Methods

        protected override async Task Initialize()
        {
            await base.Initialize();
            // This runs only after the base initialization has finished. It loads the figures for
            // DateAnalyse, which is today unless it was changed earlier.
            await GenerateDatas();
        }

        /// <summary>
        /// Copies the figures of the day analysed (TDB_Direction) onto the properties of the same
        /// names; a day without figures shows 0.
        /// </summary>
        async Task GenerateDatas()
        {
            // DateAnalyse is read at the moment of the call, so the figures belong to the day that
            // was selected when this load started.
            var tdb = await DataAccessService.Current.TDB_DirectionDataStore.GetItemWithDate(DateAnalyse) ?? new TDB_Direction();

            // Only these thirteen figures come from the record. The rate, progression, brush and
            // monthly properties are left as they were by this method.
            VALO_TOTAL_STOCK = tdb.VALO_TOTAL_STOCK;
            NB_PALETTES = tdb.NB_PALETTES;
            POIDS_STOCK = tdb.POIDS_STOCK;
            SOLDE_DOLLAR = tdb.SOLDE_DOLLAR;
            TX_MOYEN_DOLLAR = tdb.TX_MOYEN_DOLLAR;
            STOCK_LAVAL_COUVERTURE = tdb.STOCK_LAVAL_COUVERTURE;
            STOCK_LAVAL_COUVERTURE_SOL = tdb.STOCK_LAVAL_COUVERTURE_SOL;
            CA_N = tdb.CA_N;
            CA_N_1 = tdb.CA_N_1;
            POIDS_N = tdb.POIDS_N;
            POIDS_N_1 = tdb.POIDS_N_1;
            MARGE_N = tdb.MARGE_N;
            MARGE_N_1 = tdb.MARGE_N_1;
        }

        #endregion
    }
}
