/*
 * Read-only list of Vue_Formation_List_Analytique rows loaded from
 * FormationDataStore.GetVue_Formation_List_AnalytiqueAsync. All three security key getters return
 * null.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Helpers;
using FontAwesome.WPF;
using SelvoFen.Strings.Enums;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.RH;

public class Vue_Formation_List_AnalytiquePageViewModel : CrudPageViewModel<Vue_Formation_List_Analytique>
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

    public Vue_Formation_List_AnalytiquePageViewModel() : base(ResourceKeys.FormationsAnalytique)
    {
        EndConstructor();
    }

    protected override async Task<IEnumerable<Vue_Formation_List_Analytique>?> GetAllItemsAsync(CancellationToken cts)
    {
        // Unlike the training page, this ignores the cancellation token and returns the store's
        // result unsorted.
        return await DataAccessService.Current.FormationDataStore.GetVue_Formation_List_AnalytiqueAsync();
    }
}
