/*
 * Edit view for a Categorie_Avoir item, tied to its view model through ReactiveUI's IViewFor so
 * that the XAML bindings resolve against whatever model is assigned.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using ReactiveUI;
using System.Reactive.Disposables;
using System.Reactive.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms;

public partial class EditCategorie_AvoirPage : UserControl, IViewFor<Categorie_AvoirEditItemViewModel>
{
    public EditCategorie_AvoirPage()
    {
        this.InitializeComponent();
        // Bind the DataContext to the ViewModel
        this.WhenAnyValue(x => x.ViewModel)
            .BindTo(this, x => x.DataContext);
    }

    public Categorie_AvoirEditItemViewModel ViewModel { get; set; }

    object? IViewFor.ViewModel
    {
        get => ViewModel;
        // Assigning a value of any other type throws InvalidCastException here, while null passes
        // through the cast unchanged.
        set => ViewModel = (Categorie_AvoirEditItemViewModel)value!;
    }
}
