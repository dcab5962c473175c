/*
 * Code-behind for a WPF user control acting as the ReactiveUI view for
 * ShowGraphiqueWindowViewModel. The constructor copies the view model into DataContext for the
 * XAML bindings.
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
    /// Logique d'interaction pour ShowGraphiqueWindowControl.xaml
    /// </summary>
    public partial class ShowGraphiqueWindowControl : UserControl, IViewFor<ShowGraphiqueWindowViewModel>
    {
        #region Constructors

        public ShowGraphiqueWindowControl()
        {
            InitializeComponent();
                     

            // Placed after InitializeComponent so the XAML is loaded before DataContext receives
            // the current ViewModel.
            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);                            
        }

        #endregion Constructors

        #region Proprietes


        /// <summary>
        /// An auto-property with no change notification from its setter.
        /// </summary>
        public ShowGraphiqueWindowViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            // Untyped IViewFor access: null is accepted, and other types throw
            // InvalidCastException.
            set { ViewModel = (ShowGraphiqueWindowViewModel)value; }
        }
        #endregion Proprietes

    }
}
