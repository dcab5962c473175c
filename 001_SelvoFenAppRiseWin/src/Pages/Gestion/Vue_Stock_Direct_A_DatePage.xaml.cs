/*
 * Grid page built on BaseCrudPage that acts as the ReactiveUI view for
 * Vue_Stock_Direct_A_DatePageViewModel. The constructor loads the markup, mirrors ViewModel into
 * DataContext, prepares genericModuleControl's grid with InitializeWithVirtual, and then feeds
 * each ViewModel value to DataContextChange. A button runs the search again.
 */
namespace SelvoFen.App.Rise.Win.Pages.Gestion;

using System;
using System.Windows;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Gestion;
using ReactiveUI;

public partial class Vue_Stock_Direct_A_DatePage : BaseCrudPage, IViewFor<Vue_Stock_Direct_A_DatePageViewModel>
{
    public Vue_Stock_Direct_A_DatePage()
    {
        this.InitializeComponent();

        this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);

        // Depends on genericModuleControl, which exists only once InitializeComponent has built
        // the markup.
        this.InitializeWithVirtual(genericModuleControl.gridView, null, false);

        // Placed after the grid set-up; the current ViewModel is emitted immediately on
        // subscription and reaches DataContextChange with the grid ready.
        this.WhenAnyValue(x => x.ViewModel).Subscribe(x => this.DataContextChange(x));
    }

    public Vue_Stock_Direct_A_DatePageViewModel ViewModel { get; set; }

    object IViewFor.ViewModel
    {
        get => ViewModel;
        set => ViewModel = (Vue_Stock_Direct_A_DatePageViewModel)value;
    }

    /// <summary>
    /// Searches again with the dates chosen above the grid.
    /// </summary>
    private async void Button_Click(object sender, RoutedEventArgs e) => await ((CrudPageViewModel)this.ViewModel).SearchCommandAsync(true);
}
