/*
 * Page listing the connected user's appointments and opening a commercial follow-up editor for a
 * chosen one. Add, duplicate and delete all return null, and the deletion check adds nothing. Edit
 * reopens the follow-up already linked to the appointment, if there is one. Otherwise it builds a
 * new follow-up editor prefilled from the appointment's employee, start date and subject.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings.Enums;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.MonCompte
{
    public class MesRDVCoPageViewModel : CrudPageViewModel<Vue_APPOINTMENT_LAPS_List>
    {
        public MesRDVCoPageViewModel(IScreen screen = null) : base(ResourceKeys.MesRDVCoPageViewModel_MesRendezVousCoAvecSalesforce)
        {
            EndConstructor();
        }

        public override string GetModuleNameForVirtualGrid()
        {
            // Fixed module name string returned for this page's grid.
            return "Mes_RDV_Co";
        }

        /// <summary>
        /// Initialisation des légendes d'affichage de la grille
        /// </summary>
        public override async void SetLegende()
        {
            // Single legend entry, shown in hot pink.
            AddLegende("Non associé", System.Windows.Media.Brushes.HotPink);
        }

        protected override async Task<IEnumerable<Vue_APPOINTMENT_LAPS_List>> GetAllItemsAsync(System.Threading.CancellationToken cts)
        {
            // Loads every appointment, then filters in memory to rows whose Salarie equals the
            // connected user's. With no connected user the right side is null, so only rows whose
            // Salarie compares equal to null remain.
            return (
                await DataAccessService.Current.APPOINTMENT_LAPSDataStore.GetViewItemsAsync()
            ).Where(x => x.Salarie == ShellViewModel.Current.ConnectedUser?.Salarie);
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            return null;
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_APPOINTMENT_LAPS_List item)
        {
            return null;
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_APPOINTMENT_LAPS_List item)
        {
            // A linked follow-up id means the appointment already has one. That follow-up is
            // reloaded by id and opened in the editor.
            if (item?.SuiviCommercialAssocieId is not null)
            {
                var suiviCommercial = await DataAccessService.Current.Suivi_CommercialDataStore.GetViewItemAsync((long)item.SuiviCommercialAssocieId);
                return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Suivi_CommercialEditItemViewModel(suiviCommercial)));
            }

            var newSuiviCommercial = new Suivi_CommercialEditItemViewModel();

            // The prefill below runs only after the new editor reports that its loading has
            // finished.
            await newSuiviCommercial.WaitUntilEndOfLoadingAsync();
            newSuiviCommercial.Vue_APPOINTMENT_LAPS_List = item;
            // Replaces the selected employees with the List_Salaries entry whose Identifiant
            // matches the appointment's Salarie. FirstOrDefault adds null when no entry matches.
            newSuiviCommercial.Salaries.Value.Clear();
            newSuiviCommercial.Salaries.Value.Add(newSuiviCommercial.List_Salaries.FirstOrDefault(x => x.Identifiant == item.Salarie));
            newSuiviCommercial.Date_Evenement.Value = item.debut;
            newSuiviCommercial.Nom_Evenement.Value = item.sujet;
            // AnalyzeAppointment is called only after the appointment, date and subject have been
            // set.
            await newSuiviCommercial.AnalyzeAppointment();

            // The lazy factory returns the instance already built and prefilled, so it is not
            // recreated on access.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => newSuiviCommercial));
        }
        protected override async Task<bool?> DeleteAsync(Vue_APPOINTMENT_LAPS_List item)
        {
            return null;
        }

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(
            Dictionary<string, int> listAssociations, Vue_APPOINTMENT_LAPS_List item)
        {
            // Returns the dictionary unchanged, since no associations are counted for
            // appointments.
            return listAssociations;
        }

        #region proprietes

        #endregion
    }
}
