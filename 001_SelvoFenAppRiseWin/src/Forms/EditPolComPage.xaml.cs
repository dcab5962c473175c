/*
 * Edit view for a PolCom item. Besides forwarding the assigned view model into DataContext, it
 * handles a Telerik grid's column auto-generation by passing each generated column to
 * PropertyDisplayName along with a list holding "MappedInformation_Reclamation".
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Win.Helpers;
using ReactiveUI;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms;

public partial class EditPolComPage : UserControl, IViewFor<PolComEditItemViewModel>
{
    public EditPolComPage()
    {
        this.InitializeComponent();
        // Bind the DataContext to the ViewModel
        this.WhenAnyValue(x => x.ViewModel)
            .BindTo(this, x => x.DataContext);
    }

    public PolComEditItemViewModel ViewModel { get; set; }

    object? IViewFor.ViewModel
    {
        get => ViewModel;
        set => ViewModel = (PolComEditItemViewModel)value!;
    }
    private void OnAutoGeneratingColumn_WithoutN_1(object sender, GridViewAutoGeneratingColumnEventArgs e)
    {
        PropertyDisplayName.InsertColumnNameWithColumnsToHide(e, new List<string> { "MappedInformation_Reclamation" });
    }
}
