/*
 * Hosts a WPF dashboard whose DataContext follows its ReactiveUI view model. The constructor sets
 * up two year pickers and groups the grid rows. Four mouse handlers each forward a click to the
 * view-model method of the same name, so the view model does all the work.
 */
namespace SelvoFen.App.Rise.Win.Pages.Dashboards;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Input;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Dashboards;
using ReactiveUI;
using Telerik.Windows.Data;

/// <summary>
/// Interaction logic for DirectionDashboardPage.xaml
/// </summary>
public partial class DirectionDashboardPage : UserControl, IViewFor<DirectionDashboardPageViewModel>
{
    public DirectionDashboardPage()
    {
        InitializeComponent();

        // Each time ViewModel is assigned, the same object becomes DataContext, so the XAML
        // bindings always point at the current view model.
        this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);

        DatePickerAnnee.Culture = new CultureInfo("fr-FR");
        // The short date pattern is narrowed on the culture just given to this picker, so it shows
        // only the year, for example 2024 rather than a full date; the second picker repeats this
        // on its own CultureInfo.
        DatePickerAnnee.Culture.DateTimeFormat.ShortDatePattern = "yyyy";
        DatePickerAnnee_1.Culture = new CultureInfo("fr-FR");
        DatePickerAnnee_1.Culture.DateTimeFormat.ShortDatePattern = "yyyy";

        GroupDescriptor DP_REGROUPEMENT_COMPTABLE = new GroupDescriptor();
        DP_REGROUPEMENT_COMPTABLE.Member = "Regroupement_Comptable";
        // This is added once, at construction, so the grid's rows are grouped by the
        // Regroupement_Comptable member from the first load.
        MyGridView.GroupDescriptors.Add(DP_REGROUPEMENT_COMPTABLE);
    }

    public DirectionDashboardPageViewModel ViewModel { get; set; }

    object IViewFor.ViewModel
    {
        get => ViewModel;
        // A value that is not a DirectionDashboardPageViewModel makes this cast throw
        // InvalidCastException.
        set => ViewModel = (DirectionDashboardPageViewModel)value;
    }

    private void CA_Click(object sender, MouseButtonEventArgs e)
    {
        // The handlers read ViewModel without a null check, so they assume a view model is set
        // before any click.
        ViewModel.CA_Click();
    }

    private void CA_ACHATS_Click(object sender, MouseButtonEventArgs e)
    {
        ViewModel.CA_ACHATS_Click();
    }

    private void MARGE_COMMERCIALE_Click(object sender, MouseButtonEventArgs e)
    {
        ViewModel.MARGE_COMMERCIALE_Click();
    }

    private void FRAIS_GENERAUX_Click(object sender, MouseButtonEventArgs e)
    {
        ViewModel.FRAIS_GENERAUX_Click();
    }
}
