/*
 * Code-behind for a WPF user control that serves as the ReactiveUI view for
 * AskContrat_VenteWindowViewModel. It passes that view model to the XAML bindings by copying it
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
    /// Logique d'interaction pour AskContrat_VenteWindowControl.xaml
    /// </summary>
    public partial class AskContrat_VenteWindowControl : UserControl, IViewFor<AskContrat_VenteWindowViewModel>
    {
        #region Constructors

        public AskContrat_VenteWindowControl()
        {
            InitializeComponent();
          

            // This runs after InitializeComponent, so the XAML tree already exists when the
            // current ViewModel value is pushed into DataContext.
            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);                            
        }

        #endregion Constructors

        #region Proprietes


        public AskContrat_VenteWindowViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            // A null value passes this cast, but an object of any other type throws
            // InvalidCastException.
            set { ViewModel = (AskContrat_VenteWindowViewModel)value; }
        }
        #endregion Proprietes

    }
}
