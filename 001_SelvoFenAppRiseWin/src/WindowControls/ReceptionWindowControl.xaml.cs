/*
 * Code-behind for the WPF view of ReceptionWindowViewModel, whose ViewModel is a dependency
 * property rather than a plain field. The constructor mirrors that property into DataContext
 * through ReactiveUI.
 */
using System.Reactive.Disposables;
using System.Windows;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using ReactiveUI;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win.WindowControls
{
    /// <summary>
    /// Logique d'interaction pour ReceptionWindowControl.xaml
    /// </summary>
    public partial class ReceptionWindowControl : IViewFor<ReceptionWindowViewModel>
    {
        public ReceptionWindowControl()
        {
            InitializeComponent();

            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        /// <summary>
        /// Registered with no metadata, so the default is null and WPF bindings or styles can set
        /// it.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
            nameof(ViewModel), typeof(ReceptionWindowViewModel), typeof(ReceptionWindowControl));

        /// <summary>
        /// Reads and writes go through the dependency property system, not a backing field.
        /// </summary>
        public ReceptionWindowViewModel ViewModel
        {
            get => (ReceptionWindowViewModel)GetValue(ViewModelProperty);
            set => SetValue(ViewModelProperty, value);
        }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            set => ViewModel = (ReceptionWindowViewModel)value;
        }
    }
}
