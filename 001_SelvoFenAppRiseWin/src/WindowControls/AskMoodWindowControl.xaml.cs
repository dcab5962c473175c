/*
 * Code-behind for a WPF user control that acts as the ReactiveUI view for AskMoodWindowViewModel
 * and exposes it to XAML through DataContext.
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
    /// Logique d'interaction pour AskMoodWindowControl.xaml
    /// </summary>
    public partial class AskMoodWindowControl : UserControl, IViewFor<AskMoodWindowViewModel>
    {
        #region Constructors

        public AskMoodWindowControl()
        {
            InitializeComponent();                  

            // This subscribes to ViewModel and writes each value it emits into DataContext,
            // starting with the current one.
            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);                            
        }

        #endregion Constructors

        #region Proprietes


        /// <summary>
        /// A plain auto-property: its setter raises no notification of its own.
        /// </summary>
        public AskMoodWindowViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            // The cast lets null through and throws InvalidCastException for any other type.
            set { ViewModel = (AskMoodWindowViewModel)value; }
        }
        #endregion Proprietes

    }
}
