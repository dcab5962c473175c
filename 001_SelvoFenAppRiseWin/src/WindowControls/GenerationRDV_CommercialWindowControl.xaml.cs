/*
 * Code-behind for a WPF user control serving as the ReactiveUI view for
 * GenerationRDV_CommercialWindowViewModel. The constructor binds ViewModel to DataContext so the
 * XAML bindings resolve against it.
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
    /// Logique d'interaction pour GenerationRDV_CommercialWindowControl.xaml
    /// </summary>
    public partial class GenerationRDV_CommercialWindowControl : UserControl, IViewFor<GenerationRDV_CommercialWindowViewModel>
    {
        #region Constructors

        public GenerationRDV_CommercialWindowControl()
        {
            InitializeComponent();
                     

            // This pushes the current ViewModel, and any value the observable later emits, into
            // DataContext.
            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);                            
        }

        #endregion Constructors

        #region Proprietes


        /// <summary>
        /// An auto-property with no change notification in its setter.
        /// </summary>
        public GenerationRDV_CommercialWindowViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            // Casting here makes the typed ViewModel the only storage. Null passes, and other
            // types throw InvalidCastException.
            set { ViewModel = (GenerationRDV_CommercialWindowViewModel)value; }
        }
        #endregion Proprietes

    }
}
