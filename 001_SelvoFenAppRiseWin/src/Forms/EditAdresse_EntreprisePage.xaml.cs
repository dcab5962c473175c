/*
 * WPF user control that serves as the ReactiveUI view for the company address edit view model,
 * exposing it through DataContext so the XAML bindings read from it.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Win.Helpers;
using ReactiveUI;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditAdresse_EntreprisePage : UserControl, IViewFor<Adresse_EntrepriseEditItemViewModel>
    {
        public EditAdresse_EntreprisePage()
        {
            InitializeComponent();
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        public Adresse_EntrepriseEditItemViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            // The direct cast throws InvalidCastException if any other view model type is
            // assigned.
            set => ViewModel = (Adresse_EntrepriseEditItemViewModel)value;
        }
    }
}
