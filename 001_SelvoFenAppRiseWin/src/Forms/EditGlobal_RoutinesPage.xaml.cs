/*
 * Code-behind for a WPF page editing a Global_RoutinesEditItemViewModel. It only wires the view
 * model into DataContext through ReactiveUI.
 */
using System.Windows.Controls;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using ReactiveUI;
using System.Reactive.Disposables;

namespace SelvoFen.App.Rise.Win.Forms
{
    /// <summary>
    /// Interaction logic for EditGlobal_RoutinesPage.xaml
    /// </summary>
    public partial class EditGlobal_RoutinesPage : UserControl, IViewFor<Global_RoutinesEditItemViewModel>
    {
        public EditGlobal_RoutinesPage()
        {
            InitializeComponent();

			// The first value emitted is the current ViewModel, which is still null at this point
			// in construction, so DataContext starts out as null.
			this.WhenAnyValue(x => x.ViewModel)
            .BindTo(this, x => x.DataContext);
		}

        public Global_RoutinesEditItemViewModel ViewModel { get; set; }
        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (Global_RoutinesEditItemViewModel)value; }
        }
    }
}
