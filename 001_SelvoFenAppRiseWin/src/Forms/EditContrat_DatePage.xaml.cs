/*
 * Edit view for a Contrat_Date item. It binds the assigned Contrat_DateEditItemViewModel to
 * DataContext and adds only the IViewFor bridge around it.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Win.Helpers;
using ReactiveUI;
using System.Reactive.Disposables;
using System.Reactive.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms;

public partial class EditContrat_DatePage : UserControl, IViewFor<Contrat_DateEditItemViewModel>
{
    public EditContrat_DatePage()
    {
        this.InitializeComponent();
        // Bind the DataContext to the ViewModel
        this.WhenAnyValue(x => x.ViewModel)
            .BindTo(this, x => x.DataContext);
    }

    /// <summary>
    /// This is a plain auto-property, so it stays null until a caller or ReactiveUI assigns the
    /// view model.
    /// </summary>
    public Contrat_DateEditItemViewModel ViewModel { get; set; }

    object? IViewFor.ViewModel
    {
        get => ViewModel;
        set => ViewModel = (Contrat_DateEditItemViewModel)value!;
    }
}
