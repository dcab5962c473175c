/*
 * Edit view for the Sous_Sous_Categorie edit view model. Its only code places the assigned
 * ViewModel into DataContext for the XAML bindings.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using ReactiveUI;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditSous_Sous_CategoriePage : UserControl, IViewFor<Sous_Sous_CategorieEditItemViewModel>
    {
        public EditSous_Sous_CategoriePage()
        {
            InitializeComponent();
            // Passing null as BindTo's conversion hint leaves value conversion to ReactiveUI's
            // defaults.
            ReactiveUI.WhenAnyMixin.WhenAnyValue<EditSous_Sous_CategoriePage, Sous_Sous_CategorieEditItemViewModel>(this, x => x.ViewModel).BindTo(this, x => x.DataContext, (object)null);
        }
        public Sous_Sous_CategorieEditItemViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get => (object)ViewModel;
            // Throws InvalidCastException for a value of another type; null passes through.
            set => ViewModel = (Sous_Sous_CategorieEditItemViewModel)value;
        }


    }
}
