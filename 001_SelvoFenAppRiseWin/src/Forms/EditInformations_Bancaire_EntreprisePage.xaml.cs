/*
 * User control that serves as the ReactiveUI view for the company bank details edit view model and
 * gives that view model to DataContext for the XAML bindings.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Win.Helpers;
using ReactiveUI;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditInformations_Bancaire_EntreprisePage : UserControl, IViewFor<Informations_Bancaire_EntrepriseEditItemViewModel>
    {
        public EditInformations_Bancaire_EntreprisePage()
        {
            InitializeComponent();
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        public Informations_Bancaire_EntrepriseEditItemViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            // Assigning an object of any other type through the interface throws
            // InvalidCastException.
            set => ViewModel = (Informations_Bancaire_EntrepriseEditItemViewModel)value;
        }
    }
}
