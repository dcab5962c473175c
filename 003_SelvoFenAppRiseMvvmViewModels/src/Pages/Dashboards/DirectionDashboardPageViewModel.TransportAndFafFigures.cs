/*
 * Keeps bindable double figures for the partial dashboard view model, in groups named
 * TAUX_MARGE_COMMERCIALE, TRANSPORT, FAF and BUDGET, with per-month properties and, in several
 * groups, a _TOTAL. Every property is an auto-property marked [Reactive], so the ReactiveUI Fody
 * weaver rewrites its setter at build time to raise property-change notifications for anything
 * observing these names. Nothing here reads or computes the values: each starts at 0 and changes
 * only when some code assigns it.
 */
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using NLog;
using MessageBox = System.Windows.MessageBox;
using ReactiveUI.Fody.Helpers;
using Telerik.Windows.Controls;
using LiveCharts;
using Telerik.Windows.Data;
using ReactiveUI;
using Telerik.Windows.Controls.GridView;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Dashboards
{
    public partial class DirectionDashboardPageViewModel : ObservablePageViewModel
    {
        /// <summary>
        /// The woven setter goes through RaiseAndSetIfChanged, so assigning the current value
        /// raises no notification: going from 0 to 12.5 notifies once, and assigning 12.5 again
        /// notifies nothing. Double equality treats NaN as equal to NaN, so repeated NaN
        /// assignments also stay silent.
        /// </summary>
        [Reactive]
        public double TAUX_MARGE_COMMERCIALE_JUIN_1 { get; set; }
        [Reactive]
        public double TAUX_MARGE_COMMERCIALE_JUILLET_1 { get; set; }
        
        [Reactive]
        public double TAUX_MARGE_COMMERCIALE_AOUT_1 { get; set; }
        
        [Reactive]
        public double TAUX_MARGE_COMMERCIALE_SEPTEMBRE_1 { get; set; }
        
        [Reactive]
        public double TAUX_MARGE_COMMERCIALE_OCTOBRE_1 { get; set; }
        
        [Reactive]
        public double TAUX_MARGE_COMMERCIALE_NOVEMBRE_1 { get; set; }
        
        [Reactive]
        public double TAUX_MARGE_COMMERCIALE_DECEMBRE_1 { get; set; }
        
        /// <summary>
        /// This total is stored, not derived, and does not follow the monthly _1 properties above,
        /// so code that changes those must set it too or the bound total goes stale.
        /// </summary>
        [Reactive]
        public double TAUX_MARGE_COMMERCIALE_TOTAL_1 { get; set; }
        
        /// <summary>
        /// Bindings and WhenAnyValue observers find these properties by name, so renaming one
        /// breaks any binding that names it by string, with no compile error.
        /// </summary>
        [Reactive]
        public double TRANSPORT_JANVIER { get; set; }
        
        [Reactive]
        public double TRANSPORT_FEVRIER { get; set; }
        
        [Reactive]
        public double TRANSPORT_MARS { get; set; }
        
        [Reactive]
        public double TRANSPORT_AVRIL { get; set; }
        
        [Reactive]
        public double TRANSPORT_MAI { get; set; }
        
        [Reactive]
        public double TRANSPORT_JUIN { get; set; }
        
        [Reactive]
        public double TRANSPORT_JUILLET { get; set; }
        
        [Reactive]
        public double TRANSPORT_AOUT { get; set; }
        
        [Reactive]
        public double TRANSPORT_SEPTEMBRE { get; set; }
        
        [Reactive]
        public double TRANSPORT_OCTOBRE { get; set; }
        
        [Reactive]
        public double TRANSPORT_NOVEMBRE { get; set; }
        
        [Reactive]
        public double TRANSPORT_DECEMBRE { get; set; }
        
        /// <summary>
        /// Like the other totals this is a plain value: with TRANSPORT_JANVIER at 100 and
        /// TRANSPORT_FEVRIER at 50 it still reads 0 until 150 is assigned to it directly.
        /// </summary>
        [Reactive]
        public double TRANSPORT_TOTAL { get; set; }
        
        /// <summary>
        /// The _1 properties have their own backing state, so writing TRANSPORT_MARS never changes
        /// TRANSPORT_MARS_1, nor the reverse.
        /// </summary>
        [Reactive]
        public double TRANSPORT_JANVIER_1 { get; set; }
        
        [Reactive]
        public double TRANSPORT_FEVRIER_1 { get; set; }
        
        [Reactive]
        public double TRANSPORT_MARS_1 { get; set; }
        
        [Reactive]
        public double TRANSPORT_AVRIL_1 { get; set; }
        
        [Reactive]
        public double TRANSPORT_MAI_1 { get; set; }
        
        [Reactive]
        public double TRANSPORT_JUIN_1 { get; set; }
        
        [Reactive]
        public double TRANSPORT_JUILLET_1 { get; set; }
        
        [Reactive]
        public double TRANSPORT_AOUT_1 { get; set; }
        
        [Reactive]
        public double TRANSPORT_SEPTEMBRE_1 { get; set; }
        
        [Reactive]
        public double TRANSPORT_OCTOBRE_1 { get; set; }
        
        [Reactive]
        public double TRANSPORT_NOVEMBRE_1 { get; set; }
        
        [Reactive]
        public double TRANSPORT_DECEMBRE_1 { get; set; }
        
        [Reactive]
        public double TRANSPORT_TOTAL_1 { get; set; }
        
        /// <summary>
        /// Each assignment notifies on its own, so filling twelve months and a total in turn raises
        /// up to thirteen separate change events, and observers can see a partly updated series
        /// between them.
        /// </summary>
        [Reactive]
        public double FAF_JANVIER { get; set; }
        
        [Reactive]
        public double FAF_FEVRIER { get; set; }
        
        [Reactive]
        public double FAF_MARS { get; set; }
        
        [Reactive]
        public double FAF_AVRIL { get; set; }
        
        [Reactive]
        public double FAF_MAI { get; set; }
        
        [Reactive]
        public double FAF_JUIN { get; set; }
        
        [Reactive]
        public double FAF_JUILLET { get; set; }
        
        [Reactive]
        public double FAF_AOUT { get; set; }
        
        [Reactive]
        public double FAF_SEPTEMBRE { get; set; }
        
        [Reactive]
        public double FAF_OCTOBRE { get; set; }
        
        [Reactive]
        public double FAF_NOVEMBRE { get; set; }
        
        [Reactive]
        public double FAF_DECEMBRE { get; set; }
        
        [Reactive]
        public double FAF_TOTAL { get; set; }
        
        [Reactive]
        public double FAF_JANVIER_1 { get; set; }
        
        [Reactive]
        public double FAF_FEVRIER_1 { get; set; }
        
        [Reactive]
        public double FAF_MARS_1 { get; set; }
        
        [Reactive]
        public double FAF_AVRIL_1 { get; set; }
        
        [Reactive]
        public double FAF_MAI_1 { get; set; }
        [Reactive]
        public double FAF_JUIN_1 { get; set; }
        [Reactive]
        public double FAF_JUILLET_1 { get; set; }
        
        [Reactive]
        public double FAF_AOUT_1 { get; set; }
        
        [Reactive]
        public double FAF_SEPTEMBRE_1 { get; set; }
        
        [Reactive]
        public double FAF_OCTOBRE_1 { get; set; }
        
        [Reactive]
        public double FAF_NOVEMBRE_1 { get; set; }
        
        [Reactive]
        public double FAF_DECEMBRE_1 { get; set; }
        
        [Reactive]
        public double FAF_TOTAL_1 { get; set; }
        
        /// <summary>
        /// The weaver requires the declaring class to implement ReactiveUI's IReactiveObject, which
        /// must come through ObservablePageViewModel's inheritance for these setters to build.
        /// </summary>
        [Reactive]
        public double BUDGET_JANVIER { get; set; }
        [Reactive]
        public double BUDGET_FEVRIER { get; set; }
        
        [Reactive]
        public double BUDGET_MARS { get; set; }
        
        /// <summary>
        /// Keep these as auto-properties with both get and set, since that is the form the weaver
        /// rewrites.
        /// </summary>
        [Reactive]
        public double BUDGET_AVRIL { get; set; }
    }
}
