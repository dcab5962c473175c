/*
 * Edit page for a Tarif_TransportEditItemViewModel; the constructor copies each ViewModel value
 * into DataContext so the XAML bindings resolve against that view model.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Win.Helpers;
using ReactiveUI;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditTarif_TransportPage : UserControl, IViewFor<Tarif_TransportEditItemViewModel>
    {
        public EditTarif_TransportPage()
        {
            this.InitializeComponent();

            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        public Tarif_TransportEditItemViewModel ViewModel { get; set; }
        object IViewFor.ViewModel
        {
            get => ViewModel;
            // Casts the untyped value, so assigning another type throws InvalidCastException.
            set => ViewModel = (Tarif_TransportEditItemViewModel)value;
        }
    }
}
