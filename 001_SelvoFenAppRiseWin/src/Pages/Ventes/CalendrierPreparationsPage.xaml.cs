/*
 * Shows Calendrier_Preparation entries on a Telerik timeline with a radial menu, on top of
 * BaseCrudPage. ViewModel is mirrored into DataContext, the radial menu goes to Initialize,
 * view-model changes go to DataContextChange, and each non-null view model gets a
 * CloseRadialMenuAction.
 */
using System;
using System.Reactive.Linq;
using ReactiveUI;
using Telerik.Windows.Controls;
using System.Windows.Input;
using System.Windows.Controls;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.Entities_Views;
using Telerik.Windows.Controls.Timeline;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes;

namespace SelvoFen.App.Rise.Win.Pages.Ventes
{
    public partial class CalendrierPreparationsPage : BaseCrudPage, IViewFor<CalendrierPreparationsPageViewModel>
    {
        public CalendrierPreparationsPage()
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
                        // Hides the radial menu by running Telerik's Hide command with the
                        // timeline as its target.
                        RadialMenuCommands.Hide.Execute(null, radTimeLine);
                    };
            });
        }

        public CalendrierPreparationsPageViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (CalendrierPreparationsPageViewModel)value; }
        }

        private void radTimeLine_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The right-clicked Border's timeline item wraps the entry; a DataItem that is not a
            // Calendrier_Preparation sets SelectedItem to null.
            TimelineDataItem conge = (sender as Border).DataContext as TimelineDataItem;
            ViewModel.SelectedItem = conge.DataItem as Calendrier_Preparation;
        }
    }
}
