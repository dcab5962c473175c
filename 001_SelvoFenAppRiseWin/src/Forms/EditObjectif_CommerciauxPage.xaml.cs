/*
 * Code-behind for a WPF page editing an Objectif_CommerciauxEditItemViewModel. The page implements
 * IViewFor, and the constructor binds ViewModel to DataContext so the XAML bindings resolve
 * against the view model.
 */
using System.Windows.Controls;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using ReactiveUI;
using System.Reactive.Disposables;

namespace SelvoFen.App.Rise.Win.Forms
{
    /// <summary>
    /// Interaction logic for EditObjectif_CommerciauxPage.xaml
    /// </summary>
    public partial class EditObjectif_CommerciauxPage : UserControl, IViewFor<Objectif_CommerciauxEditItemViewModel>
    {
        public EditObjectif_CommerciauxPage()
        {
            InitializeComponent();

			this.WhenAnyValue(x => x.ViewModel)
            .BindTo(this, x => x.DataContext);
		}

        public Objectif_CommerciauxEditItemViewModel ViewModel { get; set; }
        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            // The setter casts, so only this view model type or null can be stored.
            set { ViewModel = (Objectif_CommerciauxEditItemViewModel)value; }
        }
    }
}
