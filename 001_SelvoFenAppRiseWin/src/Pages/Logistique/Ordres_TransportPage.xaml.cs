/*
 * Grid page on BaseCrudPage that acts as the ReactiveUI view for Ordres_TransportPageViewModel. It
 * loads the markup, copies ViewModel into DataContext, sets up genericModuleControl's grid, and
 * then hands each ViewModel value to DataContextChange.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Logistique;
using ReactiveUI;
using System;

namespace SelvoFen.App.Rise.Win.Pages.Logistique
{
    public partial class Ordres_TransportPage : BaseCrudPage, IViewFor<Ordres_TransportPageViewModel>
    {
        public Ordres_TransportPage()
        {
            InitializeComponent();

            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);

            // Needs the markup-created genericModuleControl, so it runs only after
            // InitializeComponent.
            InitializeWithVirtual(genericModuleControl.gridView, null, false);

            this.WhenAnyValue(x => x.ViewModel)
                .Subscribe(x =>
                {
                    DataContextChange(x);
                });
        }

        public Ordres_TransportPageViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (Ordres_TransportPageViewModel)value; }
        }
    }
}
