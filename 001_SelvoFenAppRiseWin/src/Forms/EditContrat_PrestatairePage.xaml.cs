/*
 * Code-behind for a WPF page editing a Contrat_PrestataireEditItemViewModel, exposed through
 * IViewFor so ReactiveUI can hand the page its view model. The constructor mirrors ViewModel into
 * DataContext.
 */
using System.Windows.Controls;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using ReactiveUI;
using System.Reactive.Disposables;

namespace SelvoFen.App.Rise.Win.Forms
{
    /// <summary>
    /// Interaction logic for EditContrat_PrestatairePage.xaml
    /// </summary>
    public partial class EditContrat_PrestatairePage : UserControl, IViewFor<Contrat_PrestataireEditItemViewModel>
    {
        public EditContrat_PrestatairePage()
        {
            InitializeComponent();

			this.WhenAnyValue(x => x.ViewModel)
            .BindTo(this, x => x.DataContext);
		}

        public Contrat_PrestataireEditItemViewModel ViewModel { get; set; }
        /// <summary>
        /// Untyped side of IViewFor; it reads and writes the same typed property, casting on set.
        /// </summary>
        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (Contrat_PrestataireEditItemViewModel)value; }
        }
    }
}
