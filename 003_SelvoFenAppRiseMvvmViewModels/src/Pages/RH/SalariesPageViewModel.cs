/*
 * Supplies the CrudPageViewModel base with the pieces for a Vue_Salarie_List page: the identifier
 * selector, a reload delegate over SalarieDataStore, the add and edit security keys, one legend
 * entry and the list query. Add, duplicate and edit return a LazyViewModel that builds a
 * SalarieEditItemViewModel when its lambda runs. A null item is mapped to identifier 0 before the
 * fetch. Deletion never reaches the store. It shows a flyout that points to the departure checkbox
 * instead.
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

public class SalariesPageViewModel : CrudPageViewModel<Vue_Salarie_List>
{
    #region Base

    public override Func<Vue_Salarie_List, long> FuncToGetIdentifier()
    {
        return x => x.Identifiant;
    }

    public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
    {
        return async x => await DataAccessService.Current.SalarieDataStore.GetViewItemAsync(x);
    }

    public override SecurityKeys? GetSecurityKey_Add()
    {
        return SecurityKeys.Salarie_Add;
    }

    public override SecurityKeys? GetSecurityKey_Edit()
    {
        return SecurityKeys.Salarie_Edit;
    }

    #endregion

    public SalariesPageViewModel() : base(ResourceKeys.Employees)
    {
        EndConstructor();
    }

    public override async void SetLegende()
    {
        AddLegende("Ne fait plus parti de la société", Brushes.Tomato);
    }

    protected override async Task<IEnumerable<Vue_Salarie_List>?> GetAllItemsAsync(CancellationToken cts)
    {
        return await DataAccessService.Current.SalarieDataStore.GetViewItemsAsync();
    }


    protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
    {
        return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new SalarieEditItemViewModel(null), false));
    }

    protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Salarie_List? item)
    {
        var itemUpdate = await DataAccessService.Current.SalarieDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
        // The fetched item goes to the editor as is; no Cloner.Clone call is made here, unlike on
        // the leave and training pages.
        var itemDuplicate = itemUpdate;
        return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new SalarieEditItemViewModel(itemDuplicate), false));
    }

    protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Salarie_List? item)
    {
        var itemUpdate = await DataAccessService.Current.SalarieDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
        return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new SalarieEditItemViewModel(itemUpdate), false));
    }

    protected override async Task<bool?> DeleteAsync(Vue_Salarie_List? item)
    {
        // No store call is made, and true is returned whatever the item, so nothing is removed and
        // the user is directed to the departure checkbox.
        FlyoutService.Current.ShowFlyout("Attention", "Un salarié ne peut pas être supprimé (cochez la case Ne fait plus parti de la société)");
        return true;
    }
}
