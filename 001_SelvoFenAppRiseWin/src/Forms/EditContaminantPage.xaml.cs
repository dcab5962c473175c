/*
 * Code-behind for a WPF page editing a ContaminantEditItemViewModel. The constructor subscribes to
 * ViewModel and assigns each value it emits to DataContext.
 */
using System.Windows.Controls;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using ReactiveUI;
using System.Reactive.Disposables;

namespace SelvoFen.App.Rise.Win.Forms
{
    /// <summary>
    /// Interaction logic for EditContaminantPage.xaml
    /// </summary>
    public partial class EditContaminantPage : UserControl, IViewFor<ContaminantEditItemViewModel>
    {
        public EditContaminantPage()
        {
            InitializeComponent();

			// This runs after InitializeComponent, so the element tree built from the XAML exists
			// before DataContext is first assigned.
			this.WhenAnyValue(x => x.ViewModel)
            .BindTo(this, x => x.DataContext);
		}

        public ContaminantEditItemViewModel ViewModel { get; set; }
        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (ContaminantEditItemViewModel)value; }
        }
    }
}
