/*
 * Holds the MARGE_NET, TAUX_MARGE_NET and FRAIS_GENERAUX figures of the dashboard as plain double
 * properties on the partial view model. Each group has one entry per month label plus, in most
 * groups, a TOTAL entry, and each group appears twice: once without a suffix and once with _1.
 * Every property is marked [Reactive], so ReactiveUI.Fody rewrites its setter to raise a change
 * notification, and bound views refresh when a value is assigned. No logic lives here: values are
 * only stored, and whatever assigns them decides what they mean and keeps them consistent.
 */
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Dashboards
{
        public partial class DirectionDashboardPageViewModel : ObservablePageViewModel
        {
                /// <summary>
                /// Every property starts at 0.0, the double default, so a view bound before any
                /// assignment reads zero for that cell.
                /// </summary>
                [Reactive] public double MARGE_NET_AVRIL_1 { get; set; }
                [Reactive] public double MARGE_NET_MAI_1 { get; set; }
                [Reactive] public double MARGE_NET_JUIN_1 { get; set; }
                [Reactive] public double MARGE_NET_JUILLET_1 { get; set; }
                [Reactive] public double MARGE_NET_AOUT_1 { get; set; }
                [Reactive] public double MARGE_NET_SEPTEMBRE_1 { get; set; }
                [Reactive] public double MARGE_NET_OCTOBRE_1 { get; set; }
                [Reactive] public double MARGE_NET_NOVEMBRE_1 { get; set; }
                [Reactive] public double MARGE_NET_DECEMBRE_1 { get; set; }
                /// <summary>
                /// TOTAL_1 is stored like the month entries. Assigning a month never changes it, so
                /// the code that fills the months must set it as well.
                /// </summary>
                [Reactive] public double MARGE_NET_TOTAL_1 { get; set; }
                /// <summary>
                /// The unsuffixed TAUX_MARGE_NET group runs from JANVIER to DECEMBRE plus TOTAL.
                /// The _1 group below repeats that layout, so each binding must use the suffix that
                /// matches its column.
                /// </summary>
                [Reactive] public double TAUX_MARGE_NET_JANVIER { get; set; }
                [Reactive] public double TAUX_MARGE_NET_FEVRIER { get; set; }
                [Reactive] public double TAUX_MARGE_NET_MARS { get; set; }
                [Reactive] public double TAUX_MARGE_NET_AVRIL { get; set; }
                [Reactive] public double TAUX_MARGE_NET_MAI { get; set; }
                [Reactive] public double TAUX_MARGE_NET_JUIN { get; set; }
                [Reactive] public double TAUX_MARGE_NET_JUILLET { get; set; }
                [Reactive] public double TAUX_MARGE_NET_AOUT { get; set; }
                [Reactive] public double TAUX_MARGE_NET_SEPTEMBRE { get; set; }
                [Reactive] public double TAUX_MARGE_NET_OCTOBRE { get; set; }
                [Reactive] public double TAUX_MARGE_NET_NOVEMBRE { get; set; }
                [Reactive] public double TAUX_MARGE_NET_DECEMBRE { get; set; }
                /// <summary>
                /// Nothing here derives TAUX_MARGE_NET_TOTAL from the monthly rates. Its value is
                /// whatever was last assigned.
                /// </summary>
                [Reactive] public double TAUX_MARGE_NET_TOTAL { get; set; }
                /// <summary>
                /// The _1 rate group starts here and parallels the unsuffixed group entry for
                /// entry.
                /// </summary>
                [Reactive] public double TAUX_MARGE_NET_JANVIER_1 { get; set; }
                [Reactive] public double TAUX_MARGE_NET_FEVRIER_1 { get; set; }
                [Reactive] public double TAUX_MARGE_NET_MARS_1 { get; set; }
                [Reactive] public double TAUX_MARGE_NET_AVRIL_1 { get; set; }
                [Reactive] public double TAUX_MARGE_NET_MAI_1 { get; set; }
                [Reactive] public double TAUX_MARGE_NET_JUIN_1 { get; set; }
                [Reactive] public double TAUX_MARGE_NET_JUILLET_1 { get; set; }
                [Reactive] public double TAUX_MARGE_NET_AOUT_1 { get; set; }
                [Reactive] public double TAUX_MARGE_NET_SEPTEMBRE_1 { get; set; }
                [Reactive] public double TAUX_MARGE_NET_OCTOBRE_1 { get; set; }
                [Reactive] public double TAUX_MARGE_NET_NOVEMBRE_1 { get; set; }
                [Reactive] public double TAUX_MARGE_NET_DECEMBRE_1 { get; set; }
                [Reactive] public double TAUX_MARGE_NET_TOTAL_1 { get; set; }
                /// <summary>
                /// The woven setter follows ReactiveUI's raise-if-changed pattern, so assigning a
                /// value equal to the current one sends no notification and triggers no refresh.
                /// </summary>
                [Reactive] public double FRAIS_GENERAUX_JANVIER { get; set; }
                [Reactive] public double FRAIS_GENERAUX_FEVRIER { get; set; }
                [Reactive] public double FRAIS_GENERAUX_MARS { get; set; }
                [Reactive] public double FRAIS_GENERAUX_AVRIL { get; set; }
                [Reactive] public double FRAIS_GENERAUX_MAI { get; set; }
                [Reactive] public double FRAIS_GENERAUX_JUIN { get; set; }
                [Reactive] public double FRAIS_GENERAUX_JUILLET { get; set; }
                [Reactive] public double FRAIS_GENERAUX_AOUT { get; set; }
                [Reactive] public double FRAIS_GENERAUX_SEPTEMBRE { get; set; }
                [Reactive] public double FRAIS_GENERAUX_OCTOBRE { get; set; }
                [Reactive] public double FRAIS_GENERAUX_NOVEMBRE { get; set; }
                [Reactive] public double FRAIS_GENERAUX_DECEMBRE { get; set; }
                /// <summary>
                /// Like the other totals, FRAIS_GENERAUX_TOTAL is independent storage. It goes
                /// stale if a month changes and the total is not reassigned.
                /// </summary>
                [Reactive] public double FRAIS_GENERAUX_TOTAL { get; set; }
                /// <summary>
                /// The _1 overhead group mirrors the unsuffixed one month by month.
                /// </summary>
                [Reactive] public double FRAIS_GENERAUX_JANVIER_1 { get; set; }
                [Reactive] public double FRAIS_GENERAUX_FEVRIER_1 { get; set; }
                [Reactive] public double FRAIS_GENERAUX_MARS_1 { get; set; }
                [Reactive] public double FRAIS_GENERAUX_AVRIL_1 { get; set; }
                [Reactive] public double FRAIS_GENERAUX_MAI_1 { get; set; }
                [Reactive] public double FRAIS_GENERAUX_JUIN_1 { get; set; }
                [Reactive] public double FRAIS_GENERAUX_JUILLET_1 { get; set; }
                [Reactive] public double FRAIS_GENERAUX_AOUT_1 { get; set; }
                [Reactive] public double FRAIS_GENERAUX_SEPTEMBRE_1 { get; set; }
                [Reactive] public double FRAIS_GENERAUX_OCTOBRE_1 { get; set; }
                [Reactive] public double FRAIS_GENERAUX_NOVEMBRE_1 { get; set; }
                /// <summary>
                /// As with every property in this file, the setter is public, so any holder of the
                /// view model can overwrite this value directly.
                /// </summary>
                [Reactive] public double FRAIS_GENERAUX_DECEMBRE_1 { get; set; }
        }
}
