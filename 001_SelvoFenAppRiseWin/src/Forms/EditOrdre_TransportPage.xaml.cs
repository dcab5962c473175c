/*
 * Edit page for an Ordre_TransportEditItemViewModel; each ViewModel value is copied into
 * DataContext by the constructor's subscription so the XAML bindings resolve against it.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Win.Helpers;
using ReactiveUI;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditOrdre_TransportPage : UserControl, IViewFor<Ordre_TransportEditItemViewModel>
    {
        public EditOrdre_TransportPage()
        {
            this.InitializeComponent();

            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        public Ordre_TransportEditItemViewModel ViewModel { get; set; }
        object IViewFor.ViewModel
        {
            get => ViewModel;
            // Casts the untyped value, so assigning another type throws InvalidCastException.
            set => ViewModel = (Ordre_TransportEditItemViewModel)value;
        }
    }
}
