/*
 * Code-behind for a user control that shows an AffichageAbonnementCalendaireWindowViewModel. It
 * binds its ViewModel property to DataContext with ReactiveUI's WhenAnyValue/BindTo. It gives the
 * year picker a fresh fr-FR culture whose short date pattern is only the year, and groups the grid
 * rows by the Regroupement_Comptable member.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using ReactiveUI;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.WindowControls
{
    /// <summary>
    /// Logique d'interaction pour AffichageAbonnementCalendaireWindowControl.xaml
    /// </summary>
    public partial class AffichageAbonnementCalendaireWindowControl : UserControl, IViewFor<AffichageAbonnementCalendaireWindowViewModel>
    {
        public AffichageAbonnementCalendaireWindowControl()
        {
            InitializeComponent();

            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
            DatePickerAnnee.Culture = new CultureInfo("fr-FR");
            DatePickerAnnee.Culture.DateTimeFormat.ShortDatePattern = "yyyy";
            MyGridView.GroupDescriptors.Add(new Telerik.Windows.Data.GroupDescriptor() { Member = "Regroupement_Comptable" });
        }
        public AffichageAbonnementCalendaireWindowViewModel ViewModel { get; set; }
        object IViewFor.ViewModel { get => ViewModel; set => ViewModel = (AffichageAbonnementCalendaireWindowViewModel)value; }
    }
}
