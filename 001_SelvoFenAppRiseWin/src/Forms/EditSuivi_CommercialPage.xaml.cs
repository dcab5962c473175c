/*
 * WPF user control acting as the ReactiveUI view of a Suivi_CommercialEditItemViewModel, with
 * DataContext following ViewModel. Three column-generation handlers feed PropertyDisplayName. The
 * main grid uses the default naming, while the contact and salarié grids pass explicit lists of
 * property names. Double-clicking the attachment grid asks the view model to open the attachment.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Win.Helpers;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using DataFormats = System.Windows.DataFormats;

namespace SelvoFen.App.Rise.Win.Forms;

public partial class EditSuivi_CommercialPage : UserControl, IViewFor<Suivi_CommercialEditItemViewModel>
{
    public EditSuivi_CommercialPage()
    {
        InitializeComponent();
        this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
    }

    public Suivi_CommercialEditItemViewModel? ViewModel { get; set; }
    object? IViewFor.ViewModel { get => ViewModel; set => ViewModel = (Suivi_CommercialEditItemViewModel?)value; }


    private void OnAutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
    {
        PropertyDisplayName.InsertColumnName(e);
    }

    private void OnAutoGeneratingColumnContacts(object sender, GridViewAutoGeneratingColumnEventArgs e)
    {
        // Passes the allowed property names with the args. The nameof entries follow renames of
        // the Contact properties, while "Nom" is a literal string and will not follow a rename.
        PropertyDisplayName.InsertColumnNameWithColumnsToShow(e, ["Nom", nameof(SelvoFen.Entities.Contact.Prenom), nameof(SelvoFen.Entities.Contact.Telephone), nameof(SelvoFen.Entities.Contact.Email), nameof(SelvoFen.Entities.Contact.Mobile)]);
    }

    private void OnAutoGeneratingColumnSalaries(object sender, GridViewAutoGeneratingColumnEventArgs e)
    {
        // Same scheme for the salarié grid, listing only "Nom" and Salarie.Prenom.
        PropertyDisplayName.InsertColumnNameWithColumnsToShow(e, ["Nom", nameof(SelvoFen.Entities.Salarie.Prenom)]);
    }

    #region fichiers attachées

    /// <summary>
    /// Double-click handler for the attachments grid. The null-conditional call makes it do nothing
    /// while no view model is set.
    /// </summary>
    private void DataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
        ViewModel?.OpenAttachment();
    }
    #endregion


}
