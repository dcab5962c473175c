/*
 * Code-behind for a WPF user control tied to AskInformationsMAJ_Tarif_FournisseurWindowViewModel.
 * The constructor copies ViewModel into DataContext, and two mouse handlers hand the entries of
 * Listing_Articles to the view model's SelectAll and UnselectAll. The handlers reach the view
 * model through DataContext, so that copy must be in place before they run.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.Strings;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ReactiveUI;
using Telerik.Windows.Data;
using System.Reactive;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using System.Windows.Threading;

namespace SelvoFen.App.Rise.Win.WindowControls
{
    /// <summary>
    /// Logique d'interaction pour AskInformationsMAJ_Tarif_FournisseurWindowControl.xaml
    /// </summary>
    public partial class AskInformationsMAJ_Tarif_FournisseurWindowControl : UserControl, IViewFor<AskInformationsMAJ_Tarif_FournisseurWindowViewModel>
    {
        #region Constructors

        public AskInformationsMAJ_Tarif_FournisseurWindowControl()
        {
            InitializeComponent();           

            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);
        }

        #endregion Constructors

        #region Proprietes

        /// <summary>
        /// The `as` cast yields null rather than throwing when DataContext holds another type or
        /// nothing. The handlers call through this property without a check.
        /// </summary>
        AskInformationsMAJ_Tarif_FournisseurWindowViewModel MyDataContextConverted
        {
            get { return this.DataContext as AskInformationsMAJ_Tarif_FournisseurWindowViewModel; }
        }          

        public AskInformationsMAJ_Tarif_FournisseurWindowViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (AskInformationsMAJ_Tarif_FournisseurWindowViewModel)value; }
        }
        #endregion Proprietes

        #region Methods

        /// <summary>
        /// Requires DataContext to hold the view model when the mouse button goes down.
        /// </summary>
        void SelectAllButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // OfType keeps only entries that implement ISelectableObject and runs lazily, so
            // filtering happens when SelectAll enumerates. If Items is null, `?.` passes null.
            MyDataContextConverted.SelectAll(Listing_Articles.Items?.OfType<Mvvm.ViewModels.Items.Selectable.ISelectableObject>());
        }

        void UnselectAllButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Same deferred filter as SelectAllButtonDown, handed to UnselectAll instead.
            MyDataContextConverted.UnselectAll(Listing_Articles.Items?.OfType<Mvvm.ViewModels.Items.Selectable.ISelectableObject>());
        }   

        #endregion Methods
    }
}
