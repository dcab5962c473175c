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

public partial class EditCongePage : UserControl, IViewFor<CongeEditItemViewModel>
{
    public EditCongePage()
    {
        InitializeComponent();
        this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
    }

    public CongeEditItemViewModel? ViewModel { get; set; }
    object? IViewFor.ViewModel { get => ViewModel; set => ViewModel = (CongeEditItemViewModel?)value; }

    /// <summary>
    /// Grid column-generation handler that hands each generated column's args to the shared naming
    /// helper.
    /// </summary>
    private void OnAutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
    {
        PropertyDisplayName.InsertColumnName(e);
    }


}
