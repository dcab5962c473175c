using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Win.Helpers;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms;

public partial class EditReclamationPage : UserControl, IViewFor<ReclamationEditItemViewModel>
{
    public EditReclamationPage()
    {        
        this.InitializeComponent();
        // Bind the DataContext to the ViewModel
        this.WhenAnyValue(x => x.ViewModel)
            .BindTo(this, x => x.DataContext);
    }
    public ReclamationEditItemViewModel ViewModel { get; set; }
    object? IViewFor.ViewModel
    {
        get => ViewModel;
        set => ViewModel = (ReclamationEditItemViewModel)value!;
    }
    private void OnAutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
    {
        // This is the default handler: the helper receives the column event with no name list.
        PropertyDisplayName.InsertColumnName(e);
    }
    private void OnAutoGeneratingColumn_WithoutN_1(object sender, GridViewAutoGeneratingColumnEventArgs e)
    {
        PropertyDisplayName.InsertColumnNameWithColumnsToHide(e, new List<string> { "MappedInformation_Reclamation" });
    }
    private async void DataGridSuiviClient_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
        // Task.Delay(0) returns an already completed task, so this await continues synchronously
        // on the UI thread before the selection is read.
        await Task.Delay(0);
        // When no row is selected the double-click does nothing; otherwise the view model opens
        // the selected entry.
        if (ViewModel.Reclamation_Suivis_Client_Selected is not null)
            await ViewModel.OpenSuiviClientAsync();
    }
    private async void DataGridSuiviFournisseur_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
        // Same pattern as the client grid, reading the Fournisseur selection instead.
        await Task.Delay(0);
        if (ViewModel.Reclamation_Suivis_Fournisseur_Selected is not null)
            await ViewModel.OpenSuiviFournisseurAsync();
    }
    private async void DataGridSuiviTransporteur_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
        // Same pattern for the Transporteur grid and its own selection property.
        await Task.Delay(0);
        if (ViewModel.Reclamation_Suivis_Transporteur_Selected is not null)
            await ViewModel.OpenSuiviTransporteurAsync();
    }
    /// <summary>
    /// Passes the same one-name list as OnAutoGeneratingColumn_WithoutN_1.
    /// </summary>
    private void OnAutoGeneratingColumn_Retours(object sender, GridViewAutoGeneratingColumnEventArgs e)
    {
        PropertyDisplayName.InsertColumnNameWithColumnsToHide(e, new List<string> { "MappedInformation_Reclamation" });
    }
    private void OnAutoGeneratingColumn_Facture_Fournisseur(object sender, GridViewAutoGeneratingColumnEventArgs e)
    {
        // Unlike the hide handlers, these pass an explicit list of column names to show, and the
        // Fournisseur and Client invoice grids use identical six-name lists.
        PropertyDisplayName.InsertColumnNameWithColumnsToShow(e, new List<string> { "Numero", "Numero_Interne", "MappedInformation_Client", "Date_Facture", "Total", "Paye" });
    }
    private void OnAutoGeneratingColumn_Facture_Client(object sender, GridViewAutoGeneratingColumnEventArgs e)
    {
        PropertyDisplayName.InsertColumnNameWithColumnsToShow(e, new List<string> { "Numero", "Numero_Interne", "MappedInformation_Client", "Date_Facture", "Total", "Paye" });
    }
    private void OnAutoGeneratingColumn_Avoir_Fournisseur(object sender, GridViewAutoGeneratingColumnEventArgs e)
    {
        // The Avoir lists differ by side: the Fournisseur grid lists Numero_Interne and no Paye,
        // while the Client grid lists MappedInformation_Client and Paye.
        PropertyDisplayName.InsertColumnNameWithColumnsToShow(e, new List<string> { "Numero", "Numero_Interne", "Date_Avoir", "Total" });
    }
    private void OnAutoGeneratingColumn_Avoir_Client(object sender, GridViewAutoGeneratingColumnEventArgs e)
    {
        PropertyDisplayName.InsertColumnNameWithColumnsToShow(e, new List<string> { "Numero", "MappedInformation_Client", "Date_Avoir", "Total", "Paye" });
    }
}
