/*
 * Code-behind for a WPF page editing a Materiel_EntrepriseEditItemViewModel. The view model is
 * reached through the typed or untyped IViewFor property and copied into DataContext by the
 * constructor.
 */
using System.Windows.Controls;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using ReactiveUI;
using System.Reactive.Disposables;

namespace SelvoFen.App.Rise.Win.Forms
{
    /// <summary>
    /// Interaction logic for EditMateriel_EntreprisePage.xaml
    /// </summary>
    public partial class EditMateriel_EntreprisePage : UserControl, IViewFor<Materiel_EntrepriseEditItemViewModel>
    {
        public EditMateriel_EntreprisePage()
        {
            InitializeComponent();

			this.WhenAnyValue(x => x.ViewModel)
            .BindTo(this, x => x.DataContext);
		}

        public Materiel_EntrepriseEditItemViewModel ViewModel { get; set; }
        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            // The cast rejects any object that is not a Materiel_EntrepriseEditItemViewModel with
            // InvalidCastException; null is accepted.
            set { ViewModel = (Materiel_EntrepriseEditItemViewModel)value; }
        }
    }
}
