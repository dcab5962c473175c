/*
 * Builds a calendar of Calendrier_Conge entries limited to a chosen set of employees. The header
 * zone fills List_Salarie with the employees whose Parti flag is false, sorted by Nom. The chosen
 * employees sit in SalarieSelectionne, and GetAllItemsAsync passes a copy of that list to
 * CongeDataStore.GetCalendrierWithSalariesAsync. s_ListChanged has the BindingList ListChanged
 * signature and reruns the search. All three security key getters return null, and the radial menu
 * holds at most a print entry and a More entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Helpers;
using System.Windows;
using SelvoFen.Strings.Enums;
using SelvoFen.Strings.Helpers;
using ReactiveUI.Fody.Helpers;
using static SelvoFen.App.Rise.Mvvm.ViewModels.Items.CongeEditItemViewModel;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.RH;

public class CongesSchedulePageViewModel : CrudPageViewModel<Calendrier_Conge>
{
    #region Sécurité

    public override SecurityKeys? GetSecurityKey_Add()
    {
        return null;
    }

    public override SecurityKeys? GetSecurityKey_Edit()
    {
        return null;
    }

    public override SecurityKeys? GetSecurityKey_Delete()
    {
        return null;
    }

    #endregion

    #region Properties

    /// <summary>
    /// A BindingList raises ListChanged when items are added or removed, which is the event shape
    /// s_ListChanged handles.
    /// </summary>
    [Reactive] public BindingList<Vue_Salarie_List> SalarieSelectionne { get; set; }
    [Reactive] public List<Vue_Salarie_List> List_Salarie { get; set; }
    [Reactive] public DateTime Timeline_Start { get; set; }
    [Reactive] public DateTime Timeline_End { get; set; }
    [Reactive] public DateTime Timeline_StartVisible { get; set; }
    [Reactive] public DateTime Timeline_EndVisible { get; set; }


    #endregion

    protected override async Task LoadHeaderZoneAsync()
    {
        List_Salarie = (await DataAccessService.Current.SalarieDataStore.GetViewItemsAsync(false))
            .Where(s => !s!.Parti).OrderBy(s => s.Nom).ToList();
    }

    protected override void InitializeRadialMenu()
    {
        // A new list replaces any earlier menu, so calling this again does not stack duplicate
        // entries.
        MenuItems = new List<SelvoFenRadialMenuItem>();

        if (RapportImpression != null)
        {
            // ReactiveCommand.Execute returns an observable that only runs once it is subscribed,
            // so the Subscribe call is what triggers the print.
            var rapportmenuitem = new SelvoFenRadialMenuItem(Translation.GetTranslation(ResourceKeys.Print),
                FontAwesome.WPF.FontAwesomeIcon.Print, x => RapportCommand.Execute().Subscribe(), true);

            MenuItems.Add(rapportmenuitem);
        }

        // This entry has no action of its own; its children come from InitializeMoreRadialMenu.
        var moreMenu = new SelvoFenRadialMenuItem(Translation.GetTranslation(ResourceKeys.More),
            FontAwesome.WPF.FontAwesomeIcon.Times, null, true)
        {
            ItemsSource = InitializeMoreRadialMenu()
        };

        MenuItems.Add(moreMenu);
    }

    protected override async Task<IEnumerable<Calendrier_Conge>> GetAllItemsAsync(CancellationToken cts)
    {
        // ToList copies the current selection, so the store receives a snapshot rather than the
        // live BindingList.
        return await DataAccessService.Current.CongeDataStore.GetCalendrierWithSalariesAsync(SalarieSelectionne.ToList());
    }

    private async void s_ListChanged(object? s, ListChangedEventArgs e)
    {
        await SearchCommandAsync(true);
    }
}
