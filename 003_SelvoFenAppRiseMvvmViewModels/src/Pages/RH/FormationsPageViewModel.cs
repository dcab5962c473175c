/*
 * Supplies the CrudPageViewModel base with the pieces for a Vue_Formation_List page: the
 * identifier selector, a reload delegate over FormationDataStore, the add, edit and delete
 * security keys, two legend entries and the unsorted list query. Add, duplicate and edit return a
 * LazyViewModel whose lambda builds a FormationEditItemViewModel only when it runs. For duplicate
 * and edit, the record is loaded beforehand. Delete sends the identifier straight to the store.
 */
using System;
using System.Collections.Generic;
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
using FontAwesome.WPF;
using System.Windows.Media;
using SelvoFen.Strings.Enums;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.RH;

public class FormationsPageViewModel : CrudPageViewModel<Vue_Formation_List>
{
    #region Base

    public override Func<Vue_Formation_List, long> FuncToGetIdentifier()
    {
        return x => x.Identifiant;
    }

    /// <summary>
    /// The base uses this delegate to reload one full item by identifier; the awaited result is
    /// returned as object.
    /// </summary>
    public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
    {
        return async x => await DataAccessService.Current.FormationDataStore.GetViewItemAsync(x);
    }

    public override SecurityKeys? GetSecurityKey_Add()
    {
        return SecurityKeys.Formation_Add;
    }

    public override SecurityKeys? GetSecurityKey_Edit()
    {
        return SecurityKeys.Formation_Edit;
    }

    public override SecurityKeys? GetSecurityKey_Delete()
    {
        return SecurityKeys.Formation_Delete;
    }



    #endregion

    public FormationsPageViewModel() : base(ResourceKeys.Training)
    {
        EndConstructor();
    }

    /// <summary>
    /// Marked async but awaits nothing, so both entries are added synchronously.
    /// </summary>
    public override async void SetLegende()
    {
        AddLegende("Cloturée", Brushes.LightGreen);
        AddLegende("Refusée", Brushes.Tomato);
    }

    protected override async Task<IEnumerable<Vue_Formation_List>?> GetAllItemsAsync(CancellationToken cts)
    {
        return await DataAccessService.Current.FormationDataStore.GetViewItemsAsync();
    }


    protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
    {
        // null is passed because no existing record is loaded for a new entry.
        return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new FormationEditItemViewModel(null), false));
    }

    protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Formation_List? item)
    {
        // ?? 0 turns a null item into identifier 0, so the store is asked for item 0 instead of
        // the code throwing here.
        var itemUpdate = await DataAccessService.Current.FormationDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
        // The editor receives the Cloner.Clone result, while EditAsync passes the fetched item
        // itself.
        var itemDuplicate = Cloner.Clone(itemUpdate);
        return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new FormationEditItemViewModel(itemDuplicate), false));
    }

    protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Formation_List? item)
    {
        var itemUpdate = await DataAccessService.Current.FormationDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
        return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new FormationEditItemViewModel(itemUpdate), false));
    }

    protected override async Task<bool?> DeleteAsync(Vue_Formation_List? item)
    {
        // Unlike duplicate and edit, this reads item.Identifiant directly, without the ?? 0
        // fallback.
        var result = await DataAccessService.Current.FormationDataStore.DeleteEntityAsync(item.Identifiant);
        return result;
    }
}
