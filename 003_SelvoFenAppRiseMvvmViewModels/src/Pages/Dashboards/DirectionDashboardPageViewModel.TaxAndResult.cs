/*
 * Holds part of the dashboard view model's state as double properties: one per month plus a total,
 * in groups for RESULTAT_AVANT_IMPOT, IMPOTS and CREDIT_IMPOTS, with a parallel set carrying the
 * _1 suffix. This part of the class only stores values and computes nothing, so other code must
 * assign every figure. Each property is marked [Reactive], so bindings and observers see each
 * change.
 */
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Dashboards
{
    public partial class DirectionDashboardPageViewModel : ObservablePageViewModel
    {
        /// <summary>
        /// A lone _1 entry declared ahead of the groups; like every property here it reads 0 until
        /// assigned.
        /// </summary>
        [Reactive] public double FRAIS_GENERAUX_TOTAL_1 { get; set; }

        /// <summary>
        /// ReactiveUI.Fody rewrites each [Reactive] auto-property so its setter raises
        /// PropertyChanged only when the new value differs. For example, moving
        /// RESULTAT_AVANT_IMPOT_MARS from 0 to 1500.5 notifies once, and assigning 1500.5 again
        /// notifies nothing.
        /// </summary>
        [Reactive] public double RESULTAT_AVANT_IMPOT_JANVIER { get; set; }
        [Reactive] public double RESULTAT_AVANT_IMPOT_FEVRIER { get; set; }
        [Reactive] public double RESULTAT_AVANT_IMPOT_MARS { get; set; }
        [Reactive] public double RESULTAT_AVANT_IMPOT_AVRIL { get; set; }
        [Reactive] public double RESULTAT_AVANT_IMPOT_MAI { get; set; }
        [Reactive] public double RESULTAT_AVANT_IMPOT_JUIN { get; set; }
        [Reactive] public double RESULTAT_AVANT_IMPOT_JUILLET { get; set; }
        [Reactive] public double RESULTAT_AVANT_IMPOT_AOUT { get; set; }
        [Reactive] public double RESULTAT_AVANT_IMPOT_SEPTEMBRE { get; set; }
        [Reactive] public double RESULTAT_AVANT_IMPOT_OCTOBRE { get; set; }
        [Reactive] public double RESULTAT_AVANT_IMPOT_NOVEMBRE { get; set; }
        [Reactive] public double RESULTAT_AVANT_IMPOT_DECEMBRE { get; set; }
        /// <summary>
        /// The total is an independent stored property, not derived from the twelve months above.
        /// Any code that changes a month must also set it, or the view shows a total that disagrees
        /// with the months.
        /// </summary>
        [Reactive] public double RESULTAT_AVANT_IMPOT_TOTAL { get; set; }

        /// <summary>
        /// The _1 set mirrors the names above one for one but shares no storage with them, so
        /// updating one set never changes the other.
        /// </summary>
        [Reactive] public double RESULTAT_AVANT_IMPOT_JANVIER_1 { get; set; }
        [Reactive] public double RESULTAT_AVANT_IMPOT_FEVRIER_1 { get; set; }
        [Reactive] public double RESULTAT_AVANT_IMPOT_MARS_1 { get; set; }
        [Reactive] public double RESULTAT_AVANT_IMPOT_AVRIL_1 { get; set; }
        [Reactive] public double RESULTAT_AVANT_IMPOT_MAI_1 { get; set; }
        [Reactive] public double RESULTAT_AVANT_IMPOT_JUIN_1 { get; set; }
        [Reactive] public double RESULTAT_AVANT_IMPOT_JUILLET_1 { get; set; }
        [Reactive] public double RESULTAT_AVANT_IMPOT_AOUT_1 { get; set; }
        [Reactive] public double RESULTAT_AVANT_IMPOT_SEPTEMBRE_1 { get; set; }
        [Reactive] public double RESULTAT_AVANT_IMPOT_OCTOBRE_1 { get; set; }
        [Reactive] public double RESULTAT_AVANT_IMPOT_NOVEMBRE_1 { get; set; }
        [Reactive] public double RESULTAT_AVANT_IMPOT_DECEMBRE_1 { get; set; }
        [Reactive] public double RESULTAT_AVANT_IMPOT_TOTAL_1 { get; set; }

        [Reactive] public double IMPOTS_JANVIER { get; set; }
        [Reactive] public double IMPOTS_FEVRIER { get; set; }
        [Reactive] public double IMPOTS_MARS { get; set; }
        [Reactive] public double IMPOTS_AVRIL { get; set; }
        [Reactive] public double IMPOTS_MAI { get; set; }
        [Reactive] public double IMPOTS_JUIN { get; set; }
        [Reactive] public double IMPOTS_JUILLET { get; set; }
        [Reactive] public double IMPOTS_AOUT { get; set; }
        [Reactive] public double IMPOTS_SEPTEMBRE { get; set; }
        [Reactive] public double IMPOTS_OCTOBRE { get; set; }
        [Reactive] public double IMPOTS_NOVEMBRE { get; set; }
        [Reactive] public double IMPOTS_DECEMBRE { get; set; }
        /// <summary>
        /// Like the other totals, IMPOTS_TOTAL is stored rather than summed from the monthly IMPOTS
        /// values.
        /// </summary>
        [Reactive] public double IMPOTS_TOTAL { get; set; }

        [Reactive] public double IMPOTS_JANVIER_1 { get; set; }
        [Reactive] public double IMPOTS_FEVRIER_1 { get; set; }
        [Reactive] public double IMPOTS_MARS_1 { get; set; }
        [Reactive] public double IMPOTS_AVRIL_1 { get; set; }
        [Reactive] public double IMPOTS_MAI_1 { get; set; }
        [Reactive] public double IMPOTS_JUIN_1 { get; set; }
        [Reactive] public double IMPOTS_JUILLET_1 { get; set; }
        [Reactive] public double IMPOTS_AOUT_1 { get; set; }
        [Reactive] public double IMPOTS_SEPTEMBRE_1 { get; set; }
        [Reactive] public double IMPOTS_OCTOBRE_1 { get; set; }
        [Reactive] public double IMPOTS_NOVEMBRE_1 { get; set; }
        [Reactive] public double IMPOTS_DECEMBRE_1 { get; set; }
        [Reactive] public double IMPOTS_TOTAL_1 { get; set; }

        /// <summary>
        /// CREDIT_IMPOTS monthly values, stored and notified the same way as the groups above.
        /// </summary>
        [Reactive] public double CREDIT_IMPOTS_JANVIER { get; set; }
        [Reactive] public double CREDIT_IMPOTS_FEVRIER { get; set; }
        [Reactive] public double CREDIT_IMPOTS_MARS { get; set; }
        [Reactive] public double CREDIT_IMPOTS_AVRIL { get; set; }
        [Reactive] public double CREDIT_IMPOTS_MAI { get; set; }
        [Reactive] public double CREDIT_IMPOTS_JUIN { get; set; }
        [Reactive] public double CREDIT_IMPOTS_JUILLET { get; set; }
        [Reactive] public double CREDIT_IMPOTS_AOUT { get; set; }
    }
}
