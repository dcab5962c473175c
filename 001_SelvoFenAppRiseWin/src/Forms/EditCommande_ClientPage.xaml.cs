using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Win.Helpers;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms;

public partial class EditCommande_ClientPage : UserControl, IViewFor<Commande_ClientEditItemViewModel>
{
    public EditCommande_ClientPage()
    {
        InitializeComponent();
        this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
    }

    public Commande_ClientEditItemViewModel? ViewModel { get; set; }
    object? IViewFor.ViewModel { get => ViewModel; set => ViewModel = (Commande_ClientEditItemViewModel?)value; }

    /// <summary>
    /// Runs once for each column the grid generates and passes its event args to the same
    /// PropertyDisplayName helper the other edit pages call.
    /// </summary>
    private void OnAutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
    {
        PropertyDisplayName.InsertColumnName(e);
    }


}
