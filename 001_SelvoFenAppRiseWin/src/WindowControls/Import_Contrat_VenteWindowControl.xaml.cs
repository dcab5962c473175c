/*
 * Acts as the WPF view for Import_Contrat_VenteWindowViewModel, binding DataContext to the view
 * model and turning mouse-button presses into selection calls. Each handler collects the
 * selectable entries of the Listing_Details_Tarif list and passes them, along with the element
 * that raised the event, to a matching view model method.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using ReactiveUI;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

namespace SelvoFen.App.Rise.Win.WindowControls
{
    /// <summary>
    /// Logique d'interaction pour Import_Contrat_VenteWindowControl.xaml
    /// </summary>
    public partial class Import_Contrat_VenteWindowControl : UserControl, IViewFor<SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls.Import_Contrat_VenteWindowViewModel>
    {
        public Import_Contrat_VenteWindowControl()
        {
            InitializeComponent();

            // DataContext receives the initial ViewModel and each later value the observation
            // reports.
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);

        }

        public SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls.Import_Contrat_VenteWindowViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return this.ViewModel; }
            // An object that is not an Import_Contrat_VenteWindowViewModel makes this cast throw
            // InvalidCastException.
            set { this.ViewModel = (SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls.Import_Contrat_VenteWindowViewModel)value; }
        }


        /// <summary>
        /// This handler and the three below it share one pattern. When no view model is assigned,
        /// the null-conditional call makes the press a no-op.
        /// </summary>
        private void SelectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            // OfType keeps only the items that implement ISelectableObject and silently skips any
            // others. Its enumeration is lazy, so the list is read when the view model iterates
            // it, not at this point.
            ViewModel?.SelectAllAsync(sender, Listing_Details_Tarif.Items.OfType<Mvvm.ViewModels.Items.Selectable.ISelectableObject>());
        }

        private void UnselectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel?.UnselectAllAsync(sender, Listing_Details_Tarif.Items.OfType<Mvvm.ViewModels.Items.Selectable.ISelectableObject>());
        }

        private void SelectThisContractButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The view model method named for this contract receives the same filtered item
            // sequence used by the select-all handlers.
            ViewModel?.SelectThisContractButtonDown(sender, Listing_Details_Tarif.Items.OfType<Mvvm.ViewModels.Items.Selectable.ISelectableObject>());
        }

        private void SelectOtherContractButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The sender identifies the pressed element, so the view model can tell which control
            // started the action.
            ViewModel?.SelectOtherContractButtonDown(sender, Listing_Details_Tarif.Items.OfType<Mvvm.ViewModels.Items.Selectable.ISelectableObject>());
        }
    }
}
