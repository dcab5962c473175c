/*
 * Supplies the CrudPageViewModel base with the pieces for a Vue_Conge_List page: the identifier
 * selector, a delegate that reloads one item from CongeDataStore, the security keys for add, edit
 * and delete, the legend and the list query. Add, duplicate and edit each fetch the record first
 * and return a LazyViewModel whose lambda builds a CongeEditItemViewModel only when it is invoked.
 * RepondreAsync takes the same path from static code but navigates by itself. A validated row is
 * reported as a reason against deletion, and DeleteAsync hands the identifier straight to the
 * store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using FontAwesome.WPF;
using System.Windows.Media;
using SelvoFen.Entities.Base;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.RH;

public class CongesPageViewModel : CrudPageViewModel<Vue_Conge_List>
{

#region Base

    public override Func<Vue_Conge_List, long> FuncToGetIdentifier()
    {
        return x => x.Identifiant;
    }

    public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
    {
        return async x => await DataAccessService.Current.CongeDataStore.GetViewItemAsync(x);
    }

    public override SecurityKeys? GetSecurityKey_Add()
    {
        return SecurityKeys.Conge_Add;
    }

    public override SecurityKeys? GetSecurityKey_Edit()
    {
        return SecurityKeys.Conge_Edit;
    }

    public override SecurityKeys? GetSecurityKey_Delete()
    {
        return SecurityKeys.Conge_Delete;
    }

    #endregion

    public CongesPageViewModel() : base(ResourceKeys.Holidays)
    {
        EndConstructor();
    }

    /// <summary>
    /// Marked async but awaits nothing, so the three entries are added synchronously, in this
    /// order.
    /// </summary>
    public override async void SetLegende()
    {
        AddLegende("Acceptée", Brushes.LightGreen);
        AddLegende("Refusée", Brushes.Tomato);
        AddLegende("Demande en cours", Brushes.Yellow);
    }

    protected override async Task<IEnumerable<Vue_Conge_List>?> GetAllItemsAsync(CancellationToken cts)
    {
        // A null result from the store passes through ?. as null instead of throwing; otherwise a
        // leave starting later is listed above one starting earlier.
        return (await DataAccessService.Current.CongeDataStore.GetViewItemsAsync())?.OrderByDescending(c => c.Date_Debut);
    }

    protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
    {
        return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new CongeEditItemViewModel(null), false));
    }

    protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Conge_List? item)
    {
        var itemUpdate = await DataAccessService.Current.CongeDataStore.GetViewItemAsync(item.Identifiant);
        // The editor receives the Cloner.Clone result rather than the fetched item that EditAsync
        // passes on.
        var itemDuplicate = Cloner.Clone(itemUpdate);
        return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new CongeEditItemViewModel(itemDuplicate), false));
    }

    protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Conge_List? item)
    {
        var itemUpdate = await DataAccessService.Current.CongeDataStore.GetViewItemAsync(item.Identifiant);
        return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new CongeEditItemViewModel(itemUpdate), false));
    }

    public static async Task RepondreAsync(Vue_Conge_List item)
    {
        // A null item does nothing; otherwise the record is reloaded by Identifiant and the editor
        // is opened through AutoNavigateAsync instead of being returned to a caller.
        if(item != null)
        {
            var itemUpdate = await DataAccessService.Current.CongeDataStore.GetViewItemAsync(item.Identifiant);
            var vm = new LazyViewModel<ObservableEditItemViewModel>(() => new CongeEditItemViewModel(itemUpdate), false);
            await vm.AutoNavigateAsync();
        }
    }

    protected override async Task<bool?> DeleteAsync(Vue_Conge_List? item)
    {
        var result = await DataAccessService.Current.CongeDataStore.DeleteEntityAsync(item.Identifiant);
        return result;
    }

    protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Conge_List? item)
    {
        // Only Valide == true adds the entry, so a null or unvalidated item leaves the dictionary
        // as received; Dictionary.Add throws if this text is already a key.
        if (item?.Valide == true)
            listAssociations.Add("Validation (Impossible de supprimer un congé déjà validé)", 1);

        return listAssociations;

    }
}
