/*
 * CRUD page hosting GenericModuleControl, which mirrors its ViewModel into DataContext and hands
 * the control's grid and each new view model to BaseCrudPage.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels;
using ReactiveUI;
using System;
using System.Windows;
using Telerik.Windows.Controls.VirtualGrid;

namespace SelvoFen.App.Rise.Win.Pages;

/// <summary>
/// Logique d'interaction pour GenericModulePage.xaml
/// </summary>
public partial class GenericModulePage : BaseCrudPage, IViewFor<CrudPageViewModel>
{
    public GenericModulePage()
    {
        InitializeComponent();

        this.WhenAnyValue(x => x.ViewModel)
            .BindTo(this, x => x.DataContext);

        // Must follow InitializeComponent, which creates genericModuleControl.
        InitializeWithVirtual(genericModuleControl.gridView);

        // WhenAnyValue also emits the current value, so DataContextChange first runs with null
        // before any view model is set.
        this.WhenAnyValue(x => x.ViewModel)
            .Subscribe(x =>
            {
                DataContextChange(x);
            });
    }

    public CrudPageViewModel? ViewModel { get; set; }

    object? IViewFor.ViewModel
    {
        get => ViewModel;
        set => ViewModel = (CrudPageViewModel?)value;
    }
}

/// <summary>
/// Adds nothing but the T constraint.
/// </summary>
public class GenericModulePage<T> : GenericModulePage
    where T : CrudPageViewModel
{ }
