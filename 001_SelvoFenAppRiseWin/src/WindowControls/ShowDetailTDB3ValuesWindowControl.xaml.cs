/*
 * Code-behind for a WPF user control that acts as the ReactiveUI view for
 * ShowDetailTDB3ValuesWindowViewModel. DataContext is set from two places: the constructor's
 * WhenAnyValue binding and the ViewModel setter, which assigns it directly.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using SelvoFen.Strings;
using ReactiveUI;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;

using Telerik.Windows;

namespace SelvoFen.App.Rise.Win.WindowControls
{
    /// <summary>
    /// Logique d'interaction pour ShowDetailTDB3ValuesWindowControl.xaml
    /// </summary>
    public partial class ShowDetailTDB3ValuesWindowControl : UserControl, IViewFor<ShowDetailTDB3ValuesWindowViewModel>
    {
        #region Constructors

        public ShowDetailTDB3ValuesWindowControl()
        {
            InitializeComponent();
                     

            // This pushes the ViewModel value current at construction into DataContext.
            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);                            
        }

        #endregion Constructors

        #region Proprietes


        /// <summary>
        /// Backing field for ViewModel, kept so the setter can also write DataContext.
        /// </summary>
        private ShowDetailTDB3ValuesWindowViewModel _viewModel;

        public ShowDetailTDB3ValuesWindowViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                _viewModel = value;
                // Assigning DataContext here updates it on every set, without relying on the
                // binding in the constructor.
                DataContext = value;
            }
        }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            // Goes through the typed setter, so DataContext follows. Null passes, and a wrong type
            // throws InvalidCastException.
            set { ViewModel = (ShowDetailTDB3ValuesWindowViewModel)value; }
        }
        #endregion Proprietes

    }
}
