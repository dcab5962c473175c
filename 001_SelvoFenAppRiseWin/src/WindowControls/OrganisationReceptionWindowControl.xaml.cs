/*
 * Code-behind for a WPF view that lets the user drag Vue_Commande_Fournisseur_List items onto drop
 * targets and passes each drop to the view model's SetTime. Every drop handler reads the payload
 * through GetItemsDropped and calls SetTime with a fixed pair of numbers. The first number is the
 * digit after "Drop_" in the handler name (0 to 4). The second comes from the suffix: 1 to 7 give
 * 8, 9, 10, 11, 13, 14 and 15, and "Others" gives 3. The separate "Drop_All" target sends -1 and
 * 0. The ViewModel setter keeps DataContext equal to the view model, and the constructor's
 * ReactiveUI binding also writes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using SelvoFen.Entities_Lists;
using ReactiveUI;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win.WindowControls;

/// <summary>
///     Logique d'interaction pour OrganisationReceptionWindowControl.xaml
/// </summary>
public partial class OrganisationReceptionWindowControl : IViewFor<OrganisationReceptionWindowViewModel>
{
    public OrganisationReceptionWindowControl()
    {
        InitializeComponent();

        // Mirrors ViewModel into DataContext through ReactiveUI; the ViewModel setter writes
        // DataContext as well, so both paths set the same value.
        this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
    }

    /// <summary>
    /// Backing store for ViewModel; its setter also updates DataContext.
    /// </summary>
    private OrganisationReceptionWindowViewModel _viewModel;

    public OrganisationReceptionWindowViewModel ViewModel
    {
        get => _viewModel;
        // Assigning here updates DataContext at once, so the XAML bindings switch to the new view
        // model, or to null, with no notification needed.
        set
        {
            _viewModel = value;
            DataContext = value;
        }
    }

    object IViewFor.ViewModel
    {
        get => ViewModel;
        // Casts whatever ReactiveUI assigns; a null value clears both ViewModel and DataContext.
        set => ViewModel = (OrganisationReceptionWindowViewModel)value;
    }

    /// <summary>
    /// Reads the drag payload stored under the Vue_Commande_Fournisseur_List type as a list and
    /// keeps only the elements of that type. A null event, a missing format or a payload that is
    /// not an IList&lt;object&gt; all give an empty list, so SetTime always gets a sequence. For
    /// example, a list of two matching items plus one other object yields just the two items.
    /// </summary>
    private IEnumerable<Vue_Commande_Fournisseur_List> GetItemsDropped(System.Windows.DragEventArgs e)
    {
        var dropped = e?.Data?.GetData(typeof(Vue_Commande_Fournisseur_List)) as IList<object>;
        return dropped?.OfType<Vue_Commande_Fournisseur_List>() ?? new List<Vue_Commande_Fournisseur_List>();
    }

    /// <summary>
    /// The "all" drop target is the only one that passes -1 as the first argument, with 0 as the
    /// second.
    /// </summary>
    private async void RadListBox_Drop_All(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), -1, 0);
    }

    /// <summary>
    /// First handler of row 0: suffixes _1 to _7 pass 8, 9, 10, 11, 13, 14 and 15, so 12 is never
    /// sent. Rows 1 to 4 repeat the same sequence with their own first argument.
    /// </summary>
    private async void RadListBox_Drop_0_1(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 0, 8);
    }

    private async void RadListBox_Drop_0_2(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 0, 9);
    }

    private async void RadListBox_Drop_0_3(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 0, 10);
    }

    private async void RadListBox_Drop_0_4(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 0, 11);
    }

    private async void RadListBox_Drop_0_5(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 0, 13);
    }

    private async void RadListBox_Drop_0_6(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 0, 14);
    }
    private async void RadListBox_Drop_0_7(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 0, 15);
    }

    /// <summary>
    /// Row 1 repeats the row 0 mapping with 1 as the first argument, so _1_1 sends (1, 8).
    /// </summary>
    private async void RadListBox_Drop_1_1(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 1, 8);
    }

    private async void RadListBox_Drop_1_2(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 1, 9);
    }

    private async void RadListBox_Drop_1_3(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 1, 10);
    }

    private async void RadListBox_Drop_1_4(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 1, 11);
    }

    private async void RadListBox_Drop_1_5(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 1, 13);
    }

    private async void RadListBox_Drop_1_6(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 1, 14);
    }
    private async void RadListBox_Drop_1_7(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 1, 15);
    }

    /// <summary>
    /// Row 2 sends 2 first, from (2, 8) for _2_1 up to (2, 15) for _2_7.
    /// </summary>
    private async void RadListBox_Drop_2_1(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 2, 8);
    }

    private async void RadListBox_Drop_2_2(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 2, 9);
    }

    private async void RadListBox_Drop_2_3(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 2, 10);
    }

    private async void RadListBox_Drop_2_4(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 2, 11);
    }

    private async void RadListBox_Drop_2_5(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 2, 13);
    }

    private async void RadListBox_Drop_2_6(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 2, 14);
    }
    private async void RadListBox_Drop_2_7(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 2, 15);
    }

    /// <summary>
    /// Row 3 sends 3 first with the same second values; _3_4 gives (3, 11).
    /// </summary>
    private async void RadListBox_Drop_3_1(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 3, 8);
    }

    private async void RadListBox_Drop_3_2(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 3, 9);
    }

    private async void RadListBox_Drop_3_3(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 3, 10);
    }

    private async void RadListBox_Drop_3_4(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 3, 11);
    }

    private async void RadListBox_Drop_3_5(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 3, 13);
    }

    private async void RadListBox_Drop_3_6(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 3, 14);
    }
    private async void RadListBox_Drop_3_7(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 3, 15);
    }

    /// <summary>
    /// Row 4 closes the grid with 4 as the first argument, from (4, 8) to (4, 15).
    /// </summary>
    private async void RadListBox_Drop_4_1(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 4, 8);
    }

    private async void RadListBox_Drop_4_2(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 4, 9);
    }

    private async void RadListBox_Drop_4_3(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 4, 10);
    }

    private async void RadListBox_Drop_4_4(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 4, 11);
    }

    private async void RadListBox_Drop_4_5(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 4, 13);
    }

    private async void RadListBox_Drop_4_6(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 4, 14);
    }
    private async void RadListBox_Drop_4_7(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 4, 15);
    }

    /// <summary>
    /// The "Others" target of each row passes 3 as the second argument, outside the 8 to 15 range
    /// the numbered targets use.
    /// </summary>
    private async void RadListBox_Drop_0_Others(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 0, 3);
    }

    private async void RadListBox_Drop_1_Others(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 1, 3);
    }

    private async void RadListBox_Drop_2_Others(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 2, 3);
    }

    private async void RadListBox_Drop_3_Others(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 3, 3);
    }

    /// <summary>
    /// Row 4's "Others" target sends (4, 3).
    /// </summary>
    private async void RadListBox_Drop_4_Others(object sender, System.Windows.DragEventArgs e)
    {
        await ViewModel.SetTime(GetItemsDropped(e), 4, 3);
    }
}
