/*
 * Edit page for a GammeEditItemViewModel; the constructor copies each ViewModel value into
 * DataContext so the XAML bindings target it.
 */
using SelvoFen.App.Rise.Win.Helpers;
using ReactiveUI;
using System.Windows.Controls;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditGammePage : UserControl, IViewFor<GammeEditItemViewModel>
    {
        public EditGammePage()
        {
            this.InitializeComponent();

            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        public GammeEditItemViewModel ViewModel { get; set; }
        object IViewFor.ViewModel
        {
            get => ViewModel;
            // The cast makes assigning any non-null value of another type throw
            // InvalidCastException.
            set => ViewModel = (GammeEditItemViewModel)value;
        }
    }
}
