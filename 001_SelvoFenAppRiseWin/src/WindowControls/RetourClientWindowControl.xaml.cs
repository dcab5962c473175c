/*
 * Serves as the WPF view for RetourClientWindowViewModel, registering ViewModel as a dependency
 * property and forwarding its value into DataContext for the XAML bindings. The typed property,
 * the untyped IViewFor property and the dependency property all read and write one stored value.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using ReactiveUI;
using System.Windows;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.WindowControls
{
    /// <summary>
    /// Logique d'interaction pour RetourClientWindowControl.xaml
    /// </summary>
    public partial class RetourClientWindowControl : UserControl, IViewFor<SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls.RetourClientWindowViewModel>
    {
        public RetourClientWindowControl()
        {
            InitializeComponent();

            // Each ViewModel value reported by WhenAnyValue, beginning with the initial null, is
            // assigned to DataContext.
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);

        }

        /// <summary>
        /// Registered under the name "ViewModel" with a default of null, so ViewModel reads null
        /// until something sets it. As a dependency property, its value can also be set by WPF
        /// bindings and styles.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel", typeof(SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls.RetourClientWindowViewModel), typeof(RetourClientWindowControl), new PropertyMetadata(null));

        public SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls.RetourClientWindowViewModel ViewModel
        {
            // GetValue returns an object, which is cast to the registered view model type.
            get { return (SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls.RetourClientWindowViewModel)GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }

        object IViewFor.ViewModel
        {
            get { return this.ViewModel; }
            // Writes from the untyped interface go through SetValue, so dependency property change
            // notification still fires. A mistyped value throws on the cast first.
            set { this.ViewModel = (SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls.RetourClientWindowViewModel)value; }
        }
    }
}
