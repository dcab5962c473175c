/*
 * Edit page for a Depot_PaletteEditItemViewModel; the constructor copies each ViewModel value into
 * DataContext so the XAML bindings resolve against it.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Win.Helpers;
using ReactiveUI;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditDepot_PalettePage : UserControl, IViewFor<Depot_PaletteEditItemViewModel>
    {
        public EditDepot_PalettePage()
        {
            this.InitializeComponent();

            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        public Depot_PaletteEditItemViewModel ViewModel { get; set; }
        object IViewFor.ViewModel
        {
            get => ViewModel;
            // Casts the untyped value, so assigning an object of any other type throws
            // InvalidCastException.
            set => ViewModel = (Depot_PaletteEditItemViewModel)value;
        }
    }
}
