/*
 * Home page view that copies its HomePageViewModel into DataContext whenever ViewModel changes, so
 * the XAML bindings resolve against it.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Home;
using ReactiveUI;
using System.Reactive.Disposables;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Pages.Home;

/// <summary>
/// Logique d'interaction pour HomePage.xaml
/// </summary>
public partial class HomePage :
    UserControl,
    IViewFor<HomePageViewModel>
{
    
    public HomePage()
    {
        InitializeComponent();
        this.WhenAnyValue(x => x.ViewModel)
            .BindTo(this, x => x.DataContext);
    }
    
    public HomePageViewModel? ViewModel { get; set; }

    object? IViewFor.ViewModel
    {
        get => ViewModel;
        // Setting a value of another type throws InvalidCastException.
        set => ViewModel = (HomePageViewModel?)value;
    }
}
