/*
 * Edit view for the Particularite_Conditionnement edit view model, with no code of its own beyond
 * linking the view model. Whatever is assigned to ViewModel is placed in DataContext, so the XAML
 * bindings read from it.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using ReactiveUI;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditParticularite_ConditionnementPage : UserControl, IViewFor<Particularite_ConditionnementEditItemViewModel>
    {
        public EditParticularite_ConditionnementPage()
        {
            InitializeComponent();
            // Passing null as BindTo's conversion hint leaves value conversion to ReactiveUI's
            // defaults.
            ReactiveUI.WhenAnyMixin.WhenAnyValue<EditParticularite_ConditionnementPage, Particularite_ConditionnementEditItemViewModel>(this, x => x.ViewModel).BindTo(this, x => x.DataContext, (object)null);
        }
        public Particularite_ConditionnementEditItemViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get => (object)ViewModel;
            // Throws InvalidCastException for a value of another type.
            set => ViewModel = (Particularite_ConditionnementEditItemViewModel)value;
        }


    }
}
