/*
 * Binds a CRUD page to its ReactiveUI view model and sets up the generic module grid through
 * InitializeWithVirtual. It passes every view-model change to the base page's DataContextChange,
 * and a button starts the view model's search.
 */
namespace SelvoFen.App.Rise.Win.Pages.Gestion;

using System;
using System.Windows;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Gestion;
using ReactiveUI;

public partial class MouvementsBetweenDates_OfflinePage : BaseCrudPage, IViewFor<MouvementsBetweenDates_OfflinePageViewModel>
{
    public MouvementsBetweenDates_OfflinePage()
    {
        this.InitializeComponent();

        this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);

        this.InitializeWithVirtual(genericModuleControl.gridView);

        // WhenAnyValue emits the current value at once, so DataContextChange first runs during
        // construction with a null ViewModel, then again after each assignment.
        this.WhenAnyValue(x => x.ViewModel).Subscribe(x => this.DataContextChange(x));
    }

    public MouvementsBetweenDates_OfflinePageViewModel ViewModel { get; set; }

    object IViewFor.ViewModel
    {
        get => ViewModel;
        set => ViewModel = (MouvementsBetweenDates_OfflinePageViewModel)value;
    }

    /// <summary>
    /// The handler is async void, so an exception from the search is not returned to any caller and
    /// is raised on the UI thread.
    /// </summary>
    private async void Button_Click(object sender, RoutedEventArgs e) => await ((CrudPageViewModel)this.ViewModel).SearchCommandAsync(true);
}
