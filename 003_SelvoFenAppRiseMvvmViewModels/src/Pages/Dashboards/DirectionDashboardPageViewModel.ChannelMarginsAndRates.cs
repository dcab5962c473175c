/*
 * Holds monthly and total commercial-margin amounts and rates for the direction dashboard as
 * bindable double properties, grouped into direct amounts, depot amounts and rates. Each is an
 * auto-property marked [Reactive], which ReactiveUI.Fody rewrites at build time so that assigning
 * a new value raises a property-change notification for bound views and observers. No logic sits
 * in any accessor: each property stores only what is assigned to it and starts at 0.0.
 */
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.Strings;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System.Reactive;
using Telerik.Windows.Controls.GridView;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Dashboards
{
    public partial class DirectionDashboardPageViewModel : ObservablePageViewModel
    {
        #region Chiffres

        #region Direct

        #region Montants

        /// <summary>
        /// The woven setter goes through ReactiveUI's RaiseAndSetIfChanged, so a notification fires
        /// only when the new value differs under double.Equals. For example, assigning 0.0 to a
        /// property already at 0.0, or -0.0 to one at 0.0, raises nothing.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_DIRECT_JANVIER_1 { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DIRECT_FEVRIER_1 { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DIRECT_MARS_1 { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DIRECT_AVRIL_1 { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DIRECT_MAI_1 { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DIRECT_JUIN_1 { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DIRECT_JUILLET_1 { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DIRECT_AOUT_1 { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DIRECT_SEPTEMBRE_1 { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DIRECT_OCTOBRE_1 { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DIRECT_NOVEMBRE_1 { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DIRECT_DECEMBRE_1 { get; set; }

        /// <summary>
        /// The total has the same plain accessor as the months, so it holds whatever is assigned to
        /// it; its getter does not derive it from the twelve monthly values.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_DIRECT_TOTAL_1 { get; set; }

        #endregion

        #endregion

        #region Dépot

        #region Montants

        /// <summary>
        /// These unsuffixed depot properties are distinct from the _1 depot properties below, so a
        /// binding to one name never sees values written to the other.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_DEPOT_JANVIER { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DEPOT_FEVRIER { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DEPOT_MARS { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DEPOT_AVRIL { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DEPOT_MAI { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DEPOT_JUIN { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DEPOT_JUILLET { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DEPOT_AOUT { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DEPOT_SEPTEMBRE { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DEPOT_OCTOBRE { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DEPOT_NOVEMBRE { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DEPOT_DECEMBRE { get; set; }


        [Reactive]
        public double MARGE_COMMERCIALE_DEPOT_TOTAL { get; set; }

        /// <summary>
        /// Under double.Equals, NaN equals NaN, so assigning NaN a second time to one of these
        /// properties raises no second notification.
        /// </summary>
        [Reactive]
        public double MARGE_COMMERCIALE_DEPOT_JANVIER_1 { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DEPOT_FEVRIER_1 { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DEPOT_MARS_1 { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DEPOT_AVRIL_1 { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DEPOT_MAI_1 { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DEPOT_JUIN_1 { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DEPOT_JUILLET_1 { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DEPOT_AOUT_1 { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DEPOT_SEPTEMBRE_1 { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DEPOT_OCTOBRE_1 { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DEPOT_NOVEMBRE_1 { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DEPOT_DECEMBRE_1 { get; set; }

        [Reactive]
        public double MARGE_COMMERCIALE_DEPOT_TOTAL_1 { get; set; }

        #endregion

        #region Taux

        /// <summary>
        /// Rates share the double type of the amounts, and nothing in their accessors limits the
        /// range, so a value such as 0.25 or 25 is stored exactly as given.
        /// </summary>
        [Reactive]
        public double TAUX_MARGE_COMMERCIALE_JANVIER { get; set; }

        [Reactive]
        public double TAUX_MARGE_COMMERCIALE_FEVRIER { get; set; }

        [Reactive]
        public double TAUX_MARGE_COMMERCIALE_MARS { get; set; }

        [Reactive]
        public double TAUX_MARGE_COMMERCIALE_AVRIL { get; set; }

        [Reactive]
        public double TAUX_MARGE_COMMERCIALE_MAI { get; set; }

        [Reactive]
        public double TAUX_MARGE_COMMERCIALE_JUIN { get; set; }

        [Reactive]
        public double TAUX_MARGE_COMMERCIALE_JUILLET { get; set; }

        [Reactive]
        public double TAUX_MARGE_COMMERCIALE_AOUT { get; set; }

        [Reactive]
        public double TAUX_MARGE_COMMERCIALE_SEPTEMBRE { get; set; }

        [Reactive]
        public double TAUX_MARGE_COMMERCIALE_OCTOBRE { get; set; }

        [Reactive]
        public double TAUX_MARGE_COMMERCIALE_NOVEMBRE { get; set; }

        [Reactive]
        public double TAUX_MARGE_COMMERCIALE_DECEMBRE { get; set; }

        /// <summary>
        /// Like the monthly rates, the total rate stays at 0.0 until first assigned, and a first
        /// assignment of 0.0 raises no notification because the value does not change.
        /// </summary>
        [Reactive]
        public double TAUX_MARGE_COMMERCIALE_TOTAL { get; set; }

        /// <summary>
        /// This suffixed rate group holds five properties, January through May.
        /// </summary>
        [Reactive]
        public double TAUX_MARGE_COMMERCIALE_JANVIER_1 { get; set; }

        [Reactive]
        public double TAUX_MARGE_COMMERCIALE_FEVRIER_1 { get; set; }

        [Reactive]
        public double TAUX_MARGE_COMMERCIALE_MARS_1 { get; set; }

        [Reactive]
        public double TAUX_MARGE_COMMERCIALE_AVRIL_1 { get; set; }

        [Reactive]
        public double TAUX_MARGE_COMMERCIALE_MAI_1 { get; set; }

        #endregion

        #endregion

        #endregion
    }
}
