/*
 * Edit view for the Sous_Conditionnement edit view model. Its only code places the assigned
 * ViewModel into DataContext for the XAML bindings.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using ReactiveUI;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditSous_ConditionnementPage : UserControl, IViewFor<Sous_ConditionnementEditItemViewModel>
    {
        public EditSous_ConditionnementPage()
        {
            InitializeComponent();
            // Passing null as BindTo's conversion hint leaves value conversion to ReactiveUI's
            // defaults.
            ReactiveUI.WhenAnyMixin.WhenAnyValue<EditSous_ConditionnementPage, Sous_ConditionnementEditItemViewModel>(this, x => x.ViewModel).BindTo(this, x => x.DataContext, (object)null);
        }
        public Sous_ConditionnementEditItemViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get => (object)ViewModel;
            // Throws InvalidCastException for a value of another type; null passes through.
            set => ViewModel = (Sous_ConditionnementEditItemViewModel)value;
        }


    }
}
