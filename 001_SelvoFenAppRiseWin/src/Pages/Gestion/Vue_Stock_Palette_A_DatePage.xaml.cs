/*
 * Mirrors the other CRUD pages: the view model becomes DataContext, the grid is prepared with
 * InitializeWithVirtual, and view-model changes reach DataContextChange. A button runs the search
 * through the base CrudPageViewModel.
 */
namespace SelvoFen.App.Rise.Win.Pages.Gestion;

using System;
using System.Windows;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Gestion;
using ReactiveUI;

public partial class Vue_Stock_Palette_A_DatePage : BaseCrudPage, IViewFor<Vue_Stock_Palette_A_DatePageViewModel>
{
    public Vue_Stock_Palette_A_DatePage()
    {
        this.InitializeComponent();

        this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);

        this.InitializeWithVirtual(genericModuleControl.gridView);

        // Because WhenAnyValue emits immediately, DataContextChange first receives a null
        // ViewModel and then each newly assigned one.
        this.WhenAnyValue(x => x.ViewModel).Subscribe(x => this.DataContextChange(x));
    }

    public Vue_Stock_Palette_A_DatePageViewModel ViewModel { get; set; }

    object IViewFor.ViewModel
    {
        get => ViewModel;
        set => ViewModel = (Vue_Stock_Palette_A_DatePageViewModel)value;
    }

    /// <summary>
    /// The cast to CrudPageViewModel gives access to SearchCommandAsync, which is called with true.
    /// </summary>
    private async void Button_Click(object sender, RoutedEventArgs e) => await ((CrudPageViewModel)this.ViewModel).SearchCommandAsync(true);
}
