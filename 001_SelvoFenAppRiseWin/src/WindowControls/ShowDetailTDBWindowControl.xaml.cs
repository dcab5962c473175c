/*
 * Code-behind for a WPF user control that is the ReactiveUI view for ShowDetailTDBWindowViewModel.
 * It exposes the view model to its XAML through DataContext.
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
    /// Logique d'interaction pour ShowDetailTDBWindowControl.xaml
    /// </summary>
    public partial class ShowDetailTDBWindowControl : UserControl, IViewFor<ShowDetailTDBWindowViewModel>
    {
        #region Constructors

        public ShowDetailTDBWindowControl()
        {
            InitializeComponent();
                     

            // Runs after InitializeComponent, copying the current ViewModel into DataContext.
            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);                            
        }

        #endregion Constructors

        #region Proprietes


        /// <summary>
        /// A plain auto-property whose setter raises no change notification.
        /// </summary>
        public ShowDetailTDBWindowViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            // A null value passes this cast, while any other type throws InvalidCastException.
            set { ViewModel = (ShowDetailTDBWindowViewModel)value; }
        }
        #endregion Proprietes

    }
}
