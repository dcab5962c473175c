/*
 * Edit view for the inventory view model, holding five comparison grids:
 * ErrorPalettePlusExistante, ErrorQuantite, ErrorAdresse, ErrorLot and ErrorNouvellePalette. Each
 * grid has a select-all and an unselect-all mouse-button-down handler. Each handler collects that
 * grid's rows that implement ISelectableObject and passes them, with the sender, to the view
 * model's SelectAllAsync or UnselectAllAsync. The handlers reach the view model through
 * DataContext, which the constructor fills from ViewModel.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using ReactiveUI;
using System.Linq;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditInventairePage : UserControl, IViewFor<InventaireEditItemViewModel>
    {
        /// <summary>
        /// Uses as, so it is null whenever DataContext is not an InventaireEditItemViewModel; the
        /// handlers below dereference it with no check and would then throw NullReferenceException.
        /// </summary>
        private InventaireEditItemViewModel MyDataContextConverted => DataContext as InventaireEditItemViewModel;
        public EditInventairePage()
        {
            InitializeComponent();
            // Copies ViewModel into DataContext, which both the XAML bindings and
            // MyDataContextConverted read; the null argument is BindTo's conversion hint.
            ReactiveUI.WhenAnyMixin.WhenAnyValue<EditInventairePage, InventaireEditItemViewModel>(this, x => x.ViewModel).BindTo(this, x => x.DataContext, (object)null);
        }
        public InventaireEditItemViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get => (object)ViewModel;
            // A value of another type throws InvalidCastException; null is accepted.
            set => ViewModel = (InventaireEditItemViewModel)value;
        }


        private void OnAutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
        {
            Win.Helpers.PropertyDisplayName.InsertColumnName(e);
        }


        private void SelectAllButtonDownComparaison_Inventaire_ErrorPalettePlusExistante(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // OfType drops rows that do not implement ISelectableObject, and ToList hands the view
            // model a new list built at click time rather than the grid's live Items collection.
            this.MyDataContextConverted.SelectAllAsync(sender, this.radGridViewComparaison_Inventaire_ErrorPalettePlusExistante.Items.OfType<Mvvm.ViewModels.Items.Selectable.ISelectableObject>().ToList());

        }

        private void UnselectAllButtonDownComparaison_Inventaire_ErrorPalettePlusExistante(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Same row filter and snapshot as the handler above, but the list goes to
            // UnselectAllAsync.
            this.MyDataContextConverted.UnselectAllAsync(sender, this.radGridViewComparaison_Inventaire_ErrorPalettePlusExistante.Items.OfType<Mvvm.ViewModels.Items.Selectable.ISelectableObject>().ToList());

        }

        private void SelectAllButtonDownComparaison_Inventaire_ErrorQuantite(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Each pair from here on repeats that pattern for its own grid. The handlers reach
            // each grid by its field name, so renaming a grid in XAML means changing its two
            // handlers too.
            this.MyDataContextConverted.SelectAllAsync(sender, this.radGridViewComparaison_Inventaire_ErrorQuantite.Items.OfType<Mvvm.ViewModels.Items.Selectable.ISelectableObject>().ToList());

        }

        private void UnselectAllButtonDownComparaison_Inventaire_ErrorQuantite(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.MyDataContextConverted.UnselectAllAsync(sender, this.radGridViewComparaison_Inventaire_ErrorQuantite.Items.OfType<Mvvm.ViewModels.Items.Selectable.ISelectableObject>().ToList());

        }

        private void SelectAllButtonDownComparaison_Inventaire_ErrorAdresse(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.MyDataContextConverted.SelectAllAsync(sender, this.radGridViewComparaison_Inventaire_ErrorAdresse.Items.OfType<Mvvm.ViewModels.Items.Selectable.ISelectableObject>().ToList());

        }

        private void UnselectAllButtonDownComparaison_Inventaire_ErrorAdresse(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.MyDataContextConverted.UnselectAllAsync(sender, this.radGridViewComparaison_Inventaire_ErrorAdresse.Items.OfType<Mvvm.ViewModels.Items.Selectable.ISelectableObject>().ToList());

        }

        private void SelectAllButtonDownComparaison_Inventaire_ErrorLot(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.MyDataContextConverted.SelectAllAsync(sender, this.radGridViewComparaison_Inventaire_ErrorLot.Items.OfType<Mvvm.ViewModels.Items.Selectable.ISelectableObject>().ToList());

        }

        private void UnselectAllButtonDownComparaison_Inventaire_ErrorLot(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.MyDataContextConverted.UnselectAllAsync(sender, this.radGridViewComparaison_Inventaire_ErrorLot.Items.OfType<Mvvm.ViewModels.Items.Selectable.ISelectableObject>().ToList());

        }

        private void SelectAllButtonDownComparaison_Inventaire_ErrorNouvellePalette(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.MyDataContextConverted.SelectAllAsync(sender, this.radGridViewComparaison_Inventaire_ErrorNouvellePalette.Items.OfType<Mvvm.ViewModels.Items.Selectable.ISelectableObject>().ToList());

        }

        private void UnselectAllButtonDownComparaison_Inventaire_ErrorNouvellePalette(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.MyDataContextConverted.UnselectAllAsync(sender, this.radGridViewComparaison_Inventaire_ErrorNouvellePalette.Items.OfType<Mvvm.ViewModels.Items.Selectable.ISelectableObject>().ToList());

        }
    }
}
