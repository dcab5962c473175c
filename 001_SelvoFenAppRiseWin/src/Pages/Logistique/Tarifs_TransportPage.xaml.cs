/*
 * Grid page on BaseCrudPage that acts as the ReactiveUI view for Tarifs_TransportPageViewModel. It
 * loads the markup, mirrors ViewModel into DataContext, sets up genericModuleControl's grid, and
 * then passes every ViewModel value to DataContextChange.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Logistique;
using ReactiveUI;
using System;

namespace SelvoFen.App.Rise.Win.Pages.Logistique
{
    public partial class Tarifs_TransportPage : BaseCrudPage, IViewFor<Tarifs_TransportPageViewModel>
    {
        public Tarifs_TransportPage()
        {
            InitializeComponent();

            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);

            InitializeWithVirtual(genericModuleControl.gridView, null, false);

            // Subscribed last, so the current view model reaches DataContextChange only after the
            // grid has been set up.
            this.WhenAnyValue(x => x.ViewModel)
                .Subscribe(x =>
                {
                    DataContextChange(x);
                });
        }

        public Tarifs_TransportPageViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (Tarifs_TransportPageViewModel)value; }
        }
    }
}
