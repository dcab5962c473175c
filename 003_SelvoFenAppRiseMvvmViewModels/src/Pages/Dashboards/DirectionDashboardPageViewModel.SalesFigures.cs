/*
 * Holds a set of double-valued, bindable properties on the direction dashboard page view model,
 * grouped under the CA, CA_DIRECT and CA_DEPOT prefixes with month names and an optional _1
 * suffix. The ReactiveUI.Fody weaver rewrites each auto-property marked [Reactive] so that its
 * setter raises a property-changed notification. Bound views can then refresh when any part of the
 * class assigns a value. The properties carry no logic of their own and change only through their
 * public setters.
 */
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Dashboards
{
    public partial class DirectionDashboardPageViewModel : ObservablePageViewModel
    {
        #region Propriétés
        /// <summary>
        /// Each property starts at 0.0, the default for double, until something assigns it, so a
        /// view bound before the figures are loaded shows zeros.
        /// </summary>
        [Reactive] public double CA_DECEMBRE { get; set; }
        /// <summary>
        /// CA_TOTAL is stored, not computed: nothing here keeps it equal to the monthly values, so
        /// whatever code fills the months must also set the total.
        /// </summary>
        [Reactive] public double CA_TOTAL { get; set; }
        /// <summary>
        /// The _1 series is a separate set of independent properties, each with its own change
        /// notification, rather than a view onto the unsuffixed ones.
        /// </summary>
        [Reactive] public double CA_JANVIER_1 { get; set; }
        [Reactive] public double CA_FEVRIER_1 { get; set; }
        [Reactive] public double CA_MARS_1 { get; set; }
        [Reactive] public double CA_AVRIL_1 { get; set; }
        [Reactive] public double CA_MAI_1 { get; set; }
        [Reactive] public double CA_JUIN_1 { get; set; }
        [Reactive] public double CA_JUILLET_1 { get; set; }
        [Reactive] public double CA_AOUT_1 { get; set; }
        [Reactive] public double CA_SEPTEMBRE_1 { get; set; }
        [Reactive] public double CA_OCTOBRE_1 { get; set; }
        [Reactive] public double CA_NOVEMBRE_1 { get; set; }
        [Reactive] public double CA_DECEMBRE_1 { get; set; }
        [Reactive] public double CA_TOTAL_1 { get; set; }
        /// <summary>
        /// CA_DIRECT repeats the monthly layout under its own prefix. Assigning one of its members
        /// notifies only that member's bindings, never those of the CA group.
        /// </summary>
        [Reactive] public double CA_DIRECT_JANVIER { get; set; }
        [Reactive] public double CA_DIRECT_FEVRIER { get; set; }
        [Reactive] public double CA_DIRECT_MARS { get; set; }
        [Reactive] public double CA_DIRECT_AVRIL { get; set; }
        [Reactive] public double CA_DIRECT_MAI { get; set; }
        [Reactive] public double CA_DIRECT_JUIN { get; set; }
        [Reactive] public double CA_DIRECT_JUILLET { get; set; }
        [Reactive] public double CA_DIRECT_AOUT { get; set; }
        [Reactive] public double CA_DIRECT_SEPTEMBRE { get; set; }
        [Reactive] public double CA_DIRECT_OCTOBRE { get; set; }
        [Reactive] public double CA_DIRECT_NOVEMBRE { get; set; }
        [Reactive] public double CA_DIRECT_DECEMBRE { get; set; }
        /// <summary>
        /// Like CA_TOTAL, this total is independent of the CA_DIRECT month properties declared
        /// before it.
        /// </summary>
        [Reactive] public double CA_DIRECT_TOTAL { get; set; }
        [Reactive] public double CA_DIRECT_JANVIER_1 { get; set; }
        [Reactive] public double CA_DIRECT_FEVRIER_1 { get; set; }
        [Reactive] public double CA_DIRECT_MARS_1 { get; set; }
        [Reactive] public double CA_DIRECT_AVRIL_1 { get; set; }
        [Reactive] public double CA_DIRECT_MAI_1 { get; set; }
        [Reactive] public double CA_DIRECT_JUIN_1 { get; set; }
        [Reactive] public double CA_DIRECT_JUILLET_1 { get; set; }
        [Reactive] public double CA_DIRECT_AOUT_1 { get; set; }
        [Reactive] public double CA_DIRECT_SEPTEMBRE_1 { get; set; }
        [Reactive] public double CA_DIRECT_OCTOBRE_1 { get; set; }
        [Reactive] public double CA_DIRECT_NOVEMBRE_1 { get; set; }
        [Reactive] public double CA_DIRECT_DECEMBRE_1 { get; set; }
        [Reactive] public double CA_DIRECT_TOTAL_1 { get; set; }
        /// <summary>
        /// In the CA_DEPOT group, as in the others, the woven setter raises a notification only
        /// when the new double differs from the stored one, so reassigning an equal value stays
        /// silent.
        /// </summary>
        [Reactive] public double CA_DEPOT_JANVIER { get; set; }
        [Reactive] public double CA_DEPOT_FEVRIER { get; set; }
        [Reactive] public double CA_DEPOT_MARS { get; set; }
        [Reactive] public double CA_DEPOT_AVRIL { get; set; }
        [Reactive] public double CA_DEPOT_MAI { get; set; }
        [Reactive] public double CA_DEPOT_JUIN { get; set; }
        [Reactive] public double CA_DEPOT_JUILLET { get; set; }
        [Reactive] public double CA_DEPOT_AOUT { get; set; }
        [Reactive] public double CA_DEPOT_SEPTEMBRE { get; set; }
        [Reactive] public double CA_DEPOT_OCTOBRE { get; set; }
        [Reactive] public double CA_DEPOT_NOVEMBRE { get; set; }
        [Reactive] public double CA_DEPOT_DECEMBRE { get; set; }
        [Reactive] public double CA_DEPOT_TOTAL { get; set; }
        [Reactive] public double CA_DEPOT_JANVIER_1 { get; set; }
        [Reactive] public double CA_DEPOT_FEVRIER_1 { get; set; }
        [Reactive] public double CA_DEPOT_MARS_1 { get; set; }
        [Reactive] public double CA_DEPOT_AVRIL_1 { get; set; }
        [Reactive] public double CA_DEPOT_MAI_1 { get; set; }
        [Reactive] public double CA_DEPOT_JUIN_1 { get; set; }
        [Reactive] public double CA_DEPOT_JUILLET_1 { get; set; }
        [Reactive] public double CA_DEPOT_AOUT_1 { get; set; }
        [Reactive] public double CA_DEPOT_SEPTEMBRE_1 { get; set; }
        [Reactive] public double CA_DEPOT_OCTOBRE_1 { get; set; }
        #endregion
    }
}
