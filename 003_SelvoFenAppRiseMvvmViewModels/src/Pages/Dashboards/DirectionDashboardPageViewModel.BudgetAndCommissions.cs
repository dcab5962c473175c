/*
 * Declares a block of numeric dashboard values on the partial view model as doubles, each starting
 * at 0.0 until assigned. The [Reactive] attribute has ReactiveUI.Fody weave every setter so a
 * change raises a property-changed notification, which lets bindings and WhenAnyValue observers
 * react. The weaving relies on the class being a ReactiveUI reactive object. The values are
 * grouped by prefix (BUDGET, COMMISSIONS, MARGE_NET), each with an unsuffixed set and a _1 set,
 * and most sets end in a TOTAL value.
 */
using DynamicData;
using DynamicData.Aggregation;
using System.Reactive.Concurrency;
using System.Reactive.Linq;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Dashboards
{
  public partial class DirectionDashboardPageViewModel : ObservablePageViewModel
  {
    /// <summary>
    /// The woven setter only notifies when the new value differs from the stored one, using the
    /// default equality for double. For example, setting BUDGET_MAI from 0 to 1200.5 raises one
    /// notification, and assigning 1200.5 again raises none. Because double equality treats NaN as
    /// equal to NaN, assigning NaN twice also notifies only once. The unsuffixed BUDGET set
    /// declared here runs from MAI through DECEMBRE.
    /// </summary>
    [ReactiveUI.Fody.Helpers.Reactive]
    public double BUDGET_MAI { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double BUDGET_JUIN { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double BUDGET_JUILLET { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double BUDGET_AOUT { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double BUDGET_SEPTEMBRE { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double BUDGET_OCTOBRE { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double BUDGET_NOVEMBRE { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double BUDGET_DECEMBRE { get; set; }
    /// <summary>
    /// Nothing in this declaration derives BUDGET_TOTAL from the month properties above. It holds
    /// whatever was last assigned, so changing a month value leaves it as it was.
    /// </summary>
    [ReactiveUI.Fody.Helpers.Reactive]
    public double BUDGET_TOTAL { get; set; }
    /// <summary>
    /// The BUDGET _1 set starts here and covers JANVIER through DECEMBRE. Each of these is a
    /// separate property with its own change notification, distinct from the same-month property
    /// without the suffix.
    /// </summary>
    [ReactiveUI.Fody.Helpers.Reactive]
    public double BUDGET_JANVIER_1 { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double BUDGET_FEVRIER_1 { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double BUDGET_MARS_1 { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double BUDGET_AVRIL_1 { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double BUDGET_MAI_1 { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double BUDGET_JUIN_1 { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double BUDGET_JUILLET_1 { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double BUDGET_AOUT_1 { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double BUDGET_SEPTEMBRE_1 { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double BUDGET_OCTOBRE_1 { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double BUDGET_NOVEMBRE_1 { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double BUDGET_DECEMBRE_1 { get; set; }
    /// <summary>
    /// Like BUDGET_TOTAL, this value is set on its own. A month change in the _1 set does not
    /// recompute it.
    /// </summary>
    [ReactiveUI.Fody.Helpers.Reactive]
    public double BUDGET_TOTAL_1 { get; set; }
    /// <summary>
    /// The unsuffixed COMMISSIONS set covers all twelve months, JANVIER through DECEMBRE, followed
    /// by COMMISSIONS_TOTAL.
    /// </summary>
    [ReactiveUI.Fody.Helpers.Reactive]
    public double COMMISSIONS_JANVIER { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double COMMISSIONS_FEVRIER { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double COMMISSIONS_MARS { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double COMMISSIONS_AVRIL { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double COMMISSIONS_MAI { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double COMMISSIONS_JUIN { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double COMMISSIONS_JUILLET { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double COMMISSIONS_AOUT { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double COMMISSIONS_SEPTEMBRE { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double COMMISSIONS_OCTOBRE { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double COMMISSIONS_NOVEMBRE { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double COMMISSIONS_DECEMBRE { get; set; }
    /// <summary>
    /// COMMISSIONS_TOTAL is a separately assigned value. Its setter raises a notification only when
    /// the assigned number differs from the current one.
    /// </summary>
    [ReactiveUI.Fody.Helpers.Reactive]
    public double COMMISSIONS_TOTAL { get; set; }
    /// <summary>
    /// The COMMISSIONS _1 set mirrors the unsuffixed one month for month and ends in
    /// COMMISSIONS_TOTAL_1.
    /// </summary>
    [ReactiveUI.Fody.Helpers.Reactive]
    public double COMMISSIONS_JANVIER_1 { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double COMMISSIONS_FEVRIER_1 { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double COMMISSIONS_MARS_1 { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double COMMISSIONS_AVRIL_1 { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double COMMISSIONS_MAI_1 { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double COMMISSIONS_JUIN_1 { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double COMMISSIONS_JUILLET_1 { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double COMMISSIONS_AOUT_1 { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double COMMISSIONS_SEPTEMBRE_1 { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double COMMISSIONS_OCTOBRE_1 { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double COMMISSIONS_NOVEMBRE_1 { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double COMMISSIONS_DECEMBRE_1 { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double COMMISSIONS_TOTAL_1 { get; set; }
    /// <summary>
    /// The unsuffixed MARGE_NET set again runs JANVIER through DECEMBRE and then MARGE_NET_TOTAL.
    /// It follows the same woven-setter rules as the groups above.
    /// </summary>
    [ReactiveUI.Fody.Helpers.Reactive]
    public double MARGE_NET_JANVIER { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double MARGE_NET_FEVRIER { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double MARGE_NET_MARS { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double MARGE_NET_AVRIL { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double MARGE_NET_MAI { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double MARGE_NET_JUIN { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double MARGE_NET_JUILLET { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double MARGE_NET_AOUT { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double MARGE_NET_SEPTEMBRE { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double MARGE_NET_OCTOBRE { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double MARGE_NET_NOVEMBRE { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double MARGE_NET_DECEMBRE { get; set; }
    /// <summary>
    /// MARGE_NET_TOTAL holds whatever value was last assigned to it. It is not tied to the
    /// MARGE_NET month properties.
    /// </summary>
    [ReactiveUI.Fody.Helpers.Reactive]
    public double MARGE_NET_TOTAL { get; set; }
    /// <summary>
    /// The MARGE_NET _1 properties declared in this file are JANVIER, FEVRIER and MARS. Each one
    /// starts at 0.0 and notifies on change like every other property here.
    /// </summary>
    [ReactiveUI.Fody.Helpers.Reactive]
    public double MARGE_NET_JANVIER_1 { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double MARGE_NET_FEVRIER_1 { get; set; }
    [ReactiveUI.Fody.Helpers.Reactive]
    public double MARGE_NET_MARS_1 { get; set; }
  }
}
