/*
 * Code-behind for a WPF user control that shows a Promo_Fournisseur_CascadeEditItemViewModel
 * through ReactiveUI, copying the ViewModel value into DataContext so the XAML bindings resolve
 * against it.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages;
using ReactiveUI;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditPromo_Fournisseur_CascadePage : UserControl, IViewFor<Promo_Fournisseur_CascadeEditItemViewModel>, IActivatableView
    {

        #region Constructor
        #region Constructor
        public EditPromo_Fournisseur_CascadePage()
        {
            InitializeComponent();

            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);
        }
        #endregion
        #endregion

        #region Properties
        #region ViewModel
        public Promo_Fournisseur_CascadeEditItemViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            // The cast throws InvalidCastException for any non-null object of another type; null
            // passes through.
            set { ViewModel = (Promo_Fournisseur_CascadeEditItemViewModel)value; }
        }
        #endregion
        #endregion
    }

}
