/*
 * Shows Calendrier_Conge entries on a Telerik timeline with a radial menu, on top of BaseCrudPage.
 * The constructor mirrors ViewModel into DataContext, passes the radial menu to Initialize,
 * forwards each view-model change to DataContextChange, and gives each non-null view model a
 * CloseRadialMenuAction that hides the menu. A right-click selects the underlying entry. A
 * double-click, when the connected user has Conge_Valideur set, loads the selected entry's
 * Vue_Conge_List and passes it to CongesPageViewModel.RepondreAsync.
 */
using SelvoFen.App.Services;
using System;
using System.Reactive.Linq;
using ReactiveUI;
using Telerik.Windows.Controls;
using System.Windows.Input;
using System.Windows.Controls;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.RH;
using SelvoFen.Entities_Views;
using SelvoFen.Entities_Lists;
using Telerik.Windows.Controls.Timeline;

namespace SelvoFen.App.Rise.Win.Pages.RH
{
    public partial class CongesSchedulePage : BaseCrudPage, IViewFor<CongesSchedulePageViewModel>
    {
        public CongesSchedulePage()
        {
            InitializeComponent();
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
            Initialize(null, radialMenu);
            this.WhenAnyValue(x => x.ViewModel).Subscribe((x) => { DataContextChange(x); });
            this.WhenAnyValue(x => x.ViewModel).Subscribe((x) => 
            {
                if (x != null)
                    x.CloseRadialMenuAction = ()=> 
                    {
                        RadialMenuCommands.Hide.Execute(null, radTimeLine);
                    };
            });
        }

        private void radTimeLine_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The clicked Border's DataContext is the timeline item, whose DataItem holds the
            // entry; a DataItem that is not a Calendrier_Conge sets SelectedItem to null.
            TimelineDataItem conge = (sender as Border).DataContext as TimelineDataItem;
            ViewModel.SelectedItem = conge.DataItem as Calendrier_Conge;
        }

        public CongesSchedulePageViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (CongesSchedulePageViewModel)value; }
        }

        private async void radTimeLine_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // SelectedItem is read only after this 250 ms pause, so it reflects any selection
            // change made during that time.
            await System.Threading.Tasks.Task.Delay(250);
            if (ShellViewModel.Current.ConnectedUser.Conge_Valideur)
            {
                if (ViewModel.SelectedItem != null)
                {
                    // The result is used only if it is a Vue_Conge_List.
                    var vc = await DataAccessService.Current.CongeDataStore.GetViewItemAsync(ViewModel?.SelectedItem?.idConge ?? 0, false) as Vue_Conge_List;
                    if (vc != null)
                        await CongesPageViewModel.RepondreAsync(vc);
                }
            }
        }
    }
}
