/*
 * Code-behind for a page whose only logic ties the ReactiveUI ViewModel to the WPF DataContext, so
 * the XAML bindings resolve against whichever AdresseGeneratorPageViewModel is assigned.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Actions_Specifiques;
using SelvoFen.Entities_Views;
using ReactiveUI;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace SelvoFen.App.Rise.Win.Pages.Actions_Specifiques
{
    /// <summary>
    /// Logique d'interaction pour AdresseGeneratorPage.xaml
    /// </summary>
    public partial class AdresseGeneratorPage : UserControl, IViewFor<AdresseGeneratorPageViewModel>
    {
        public AdresseGeneratorPage()
        {
            InitializeComponent();

            //Binding d'un UserControleur

            this.WhenAnyValue(x => x.ViewModel)
               .BindTo(this, x => x.DataContext);
        }

        public AdresseGeneratorPageViewModel ViewModel { get; set; }

        /// <summary>
        /// Untyped IViewFor entry point used by ReactiveUI; the setter casts directly, so assigning
        /// any other type throws InvalidCastException, while null passes through.
        /// </summary>
        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (AdresseGeneratorPageViewModel)value; }
        }
    }
}
