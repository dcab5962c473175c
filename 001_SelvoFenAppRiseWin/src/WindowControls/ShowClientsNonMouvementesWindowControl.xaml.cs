/*
 * Code-behind for a WPF user control that is the ReactiveUI view for
 * ShowClientsNonMouvementesWindowViewModel. Unlike a plain property, ViewModel here is stored in a
 * dependency property, which the constructor's WhenAnyValue binding watches to copy each value
 * into DataContext.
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
    /// Logique d'interaction pour ShowClientsNonMouvementesWindowControl.xaml
    /// </summary>
    public partial class ShowClientsNonMouvementesWindowControl : UserControl, IViewFor<ShowClientsNonMouvementesWindowViewModel>
    {
        #region Constructors

        public ShowClientsNonMouvementesWindowControl()
        {
            InitializeComponent();
                     

            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);                            
        }

        #endregion Constructors

        #region Proprietes


        /// <summary>
        /// The static field follows the Name + Property convention, which lets WhenAnyValue find
        /// and observe it on this DependencyObject. As a result, later assignments reach
        /// DataContext, not just the first. The default value is null.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register(nameof(ViewModel), typeof(ShowClientsNonMouvementesWindowViewModel), typeof(ShowClientsNonMouvementesWindowControl), new PropertyMetadata(null));

        public ShowClientsNonMouvementesWindowViewModel ViewModel
        {
            // Reads through GetValue, so values set by the WPF property system, such as bindings
            // or styles, are returned as well.
            get { return (ShowClientsNonMouvementesWindowViewModel)GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            // Routes through the dependency property. Null is accepted, and any other type throws
            // InvalidCastException.
            set { ViewModel = (ShowClientsNonMouvementesWindowViewModel)value; }
        }
        #endregion Proprietes

    }
}
