/*
 * Lists appointment rows from APPOINTMENT_LAPSDataStore for the CRUD page base. Instead of editing
 * the appointment itself, it opens a commercial follow-up editor for it. Add, duplicate and delete
 * produce no editor and no result. If the appointment is already linked through
 * SuiviCommercialAssocieId, editing loads that follow-up. Otherwise a new
 * Suivi_CommercialEditItemViewModel is built and waited on until loaded. It is then filled from
 * the appointment's employee, start and subject, and analysed before being wrapped.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using ReactiveUI;
using Telerik.Windows.Data;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Repertoire
{
    public class RDVCoPageViewModel : CrudPageViewModel<Vue_APPOINTMENT_LAPS_List>
    {
        public override Func<Vue_APPOINTMENT_LAPS_List, long> FuncToGetIdentifier()
        {
            // Rows are keyed by Identifiant, which AccesToGetViewItemFuncOfDatastore passes back
            // to the appointment data store.
            return x => x.Identifiant;
        }

        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            return async (x) => await DataAccessService.Current.APPOINTMENT_LAPSDataStore.GetViewItemAsync(x);
        }

        public override SecurityKeys? GetSecurityKey_Add() { return SecurityKeys.ApplicationPage_RDVCo_Ajouter; }
        public override SecurityKeys? GetSecurityKey_Edit() { return SecurityKeys.ApplicationPage_RDVCo_Modifier; }
        public override SecurityKeys? GetSecurityKey_Delete() { return SecurityKeys.ApplicationPage_RDVCo_Supprimer; }

        public RDVCoPageViewModel() : base(ResourceKeys.RDVCo_Nom_long)
        {
            EndConstructor();
        }

        public override async void SetLegende()
        {
            AddLegende("Non associé", Brushes.HotPink);
        }

        protected override async Task<IEnumerable<Vue_APPOINTMENT_LAPS_List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.APPOINTMENT_LAPSDataStore.GetViewItemsAsync();
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Returns a null wrapper, so there is no editor for adding appointments;
            // DuplicateAsync does the same.
            return null;
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_APPOINTMENT_LAPS_List item)
        {
            return null;
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_APPOINTMENT_LAPS_List item)
        {
            // A null item also goes to the else branch, which then reads item.Salarie, item.debut
            // and item.sujet, so item must be non-null there.
            if (item?.SuiviCommercialAssocieId != null)
            {
                // The id is non-null inside this branch. The loaded follow-up reaches the editor
                // through a lambda, so the editor is constructed only when that factory runs.
                var suiviCommercial = await DataAccessService.Current.Suivi_CommercialDataStore.GetViewItemAsync(item?.SuiviCommercialAssocieId);

                return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Suivi_CommercialEditItemViewModel(suiviCommercial)));
            }
            else
            {
                // With no linked follow-up, a fresh editor is built right away, unlike in the
                // first branch, because its fields must be filled before it is returned.
                var suiviCommercial = new Suivi_CommercialEditItemViewModel(null);

                // This is awaited before any field is written, so the values set below come after
                // the editor's own loading instead of racing with it.
                await suiviCommercial.WaitUntilEndOfLoadingAsync();

                suiviCommercial.Vue_APPOINTMENT_LAPS_List = item;
                // Salaries ends up with exactly one entry: the List_Salaries row whose Identifiant
                // equals item.Salarie, or null when no row matches.
                suiviCommercial.Salaries.Value.Clear();
                suiviCommercial.Salaries.Value.Add(suiviCommercial.List_Salaries.FirstOrDefault(x => x.Identifiant == item.Salarie));
                suiviCommercial.Date_Evenement.Value = item.debut;
                suiviCommercial.Nom_Evenement.Value = item.sujet;

                // Runs only after the appointment, employee, date and name have been set, so the
                // analysis sees the appointment's values.
                await suiviCommercial.AnalyzeAppointment();

                // The lambda returns this same prepared instance rather than building a new one.
                return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => suiviCommercial));
            }
        }

        protected override async Task<bool?> DeleteAsync(Vue_APPOINTMENT_LAPS_List item)
        {
            // default for bool? is null, so deletion reports neither success nor failure.
            return default;
        }

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_APPOINTMENT_LAPS_List item)
        {
            // The association counts pass through unchanged.
            return listAssociations;
        }
    }
}
