using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Dashboards
{
    public partial class DirectionDashboardPageViewModel : ObservablePageViewModel
    {
        /// <summary>
        /// CA_ACHATS_DEPOT_JUILLET.
        /// </summary>
        [Reactive]
        public double CA_ACHATS_DEPOT_JUILLET { get; set; }

        /// <summary>
        /// CA_ACHATS_DEPOT_AOUT.
        /// </summary>
        [Reactive]
        public double CA_ACHATS_DEPOT_AOUT { get; set; }

        /// <summary>
        /// CA_ACHATS_DEPOT_SEPTEMBRE.
        /// </summary>
        [Reactive]
        public double CA_ACHATS_DEPOT_SEPTEMBRE { get; set; }

        /// <summary>
        /// CA_ACHATS_DEPOT_OCTOBRE.
        /// </summary>
        [Reactive]
        public double CA_ACHATS_DEPOT_OCTOBRE { get; set; }

        /// <summary>
        /// CA_ACHATS_DEPOT_NOVEMBRE.
        /// </summary>
        [Reactive]
        public double CA_ACHATS_DEPOT_NOVEMBRE { get; set; }

        /// <summary>
        /// CA_ACHATS_DEPOT_DECEMBRE.
        /// </summary>
        [Reactive]
        public double CA_ACHATS_DEPOT_DECEMBRE { get; set; }

        /// <summary>
        /// CA_ACHATS_DEPOT_TOTAL.
        /// </summary>
        [Reactive]
        public double CA_ACHATS_DEPOT_TOTAL { get; set; }

        /// <summary>
        /// CA_ACHATS_DEPOT_JANVIER_1.
        /// </summary>
        [Reactive]
        public double CA_ACHATS_DEPOT_JANVIER_1 { get; set; }

        /// <summary>
        /// CA_ACHATS_DEPOT_FEVRIER_1.
        /// </summary>
        [Reactive]
        public double CA_ACHATS_DEPOT_FEVRIER_1 { get; set; }

        /// <summary>
        /// CA_ACHATS_DEPOT_MARS_1.
        /// </summary>
        [Reactive]
        public double CA_ACHATS_DEPOT_MARS_1 { get; set; }

        /// <summary>
        /// CA_ACHATS_DEPOT_AVRIL_1.
        /// </summary>
        [Reactive]
        public double CA_ACHATS_DEPOT_AVRIL_1 { get; set; }

        /// <summary>
        /// CA_ACHATS_DEPOT_MAI_1.
        /// </summary>
        [Reactive]
        public double CA_ACHATS_DEPOT_MAI_1 { get; set; }

        /// <summary>
        /// CA_ACHATS_DEPOT_JUIN_1.
        /// </summary>
        [Reactive]
        public double CA_ACHATS_DEPOT_JUIN_1 { get; set; }

        /// <summary>
        /// CA_ACHATS_DEPOT_JUILLET_1.
        /// </summary>
        [Reactive]
        public double CA_ACHATS_DEPOT_JUILLET_1 { get; set; }

        /// <summary>
        /// CA_ACHATS_DEPOT_AOUT_1.
        /// </summary>
        [Reactive]
        public double CA_ACHATS_DEPOT_AOUT_1 { get; set; }

        /// <summary>
        /// CA_ACHATS_DEPOT_SEPTEMBRE_1.
        /// </summary>
        [Reactive]
        public double CA_ACHATS_DEPOT_SEPTEMBRE_1 { get; set; }

        /// <summary>
        /// CA_ACHATS_DEPOT_OCTOBRE_1.
        /// </summary>
        [Reactive]
        public double CA_ACHATS_DEPOT_OCTOBRE_1 { get; set; }

        /// <summary>
        /// CA_ACHATS_DEPOT_NOVEMBRE_1.
        /// </summary>
        [Reactive]
        public double CA_ACHATS_DEPOT_NOVEMBRE_1 { get; set; }

        /// <summary>
        /// CA_ACHATS_DEPOT_DECEMBRE_1.
        /// </summary>
        [Reactive]
        public double CA_ACHATS_DEPOT_DECEMBRE_1 { get; set; }

        /// <summary>
        /// CA_ACHATS_DEPOT_TOTAL_1.
        /// </summary>
        [Reactive]
        public double CA_ACHATS_DEPOT_TOTAL_1 { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_JANVIER.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_JANVIER { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_FEVRIER.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_FEVRIER { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_MARS.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_MARS { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_AVRIL.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_AVRIL { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_MAI.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_MAI { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_JUIN.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_JUIN { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_JUILLET.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_JUILLET { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_AOUT.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_AOUT { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_SEPTEMBRE.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_SEPTEMBRE { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_OCTOBRE.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_OCTOBRE { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_NOVEMBRE.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_NOVEMBRE { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_DECEMBRE.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_DECEMBRE { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_TOTAL.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_TOTAL { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_JANVIER_1.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_JANVIER_1 { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_FEVRIER_1.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_FEVRIER_1 { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_MARS_1.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_MARS_1 { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_AVRIL_1.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_AVRIL_1 { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_MAI_1.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_MAI_1 { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_JUIN_1.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_JUIN_1 { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_JUILLET_1.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_JUILLET_1 { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_AOUT_1.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_AOUT_1 { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_SEPTEMBRE_1.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_SEPTEMBRE_1 { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_OCTOBRE_1.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_OCTOBRE_1 { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_NOVEMBRE_1.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_NOVEMBRE_1 { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_DECEMBRE_1.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_DECEMBRE_1 { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_TOTAL_1.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_TOTAL_1 { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_DIRECT_JANVIER.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_DIRECT_JANVIER { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_DIRECT_FEVRIER.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_DIRECT_FEVRIER { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_DIRECT_MARS.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_DIRECT_MARS { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_DIRECT_AVRIL.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_DIRECT_AVRIL { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_DIRECT_MAI.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_DIRECT_MAI { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_DIRECT_JUIN.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_DIRECT_JUIN { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_DIRECT_JUILLET.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_DIRECT_JUILLET { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_DIRECT_AOUT.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_DIRECT_AOUT { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_DIRECT_SEPTEMBRE.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_DIRECT_SEPTEMBRE { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_DIRECT_OCTOBRE.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_DIRECT_OCTOBRE { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_DIRECT_NOVEMBRE.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_DIRECT_NOVEMBRE { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_DIRECT_DECEMBRE.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_DIRECT_DECEMBRE { get; set; }

        /// <summary>
        /// MARGE_COMMERCIALE_DIRECT_TOTAL.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_DIRECT_TOTAL { get; set; }
    }
}
