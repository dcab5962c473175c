/*
 * Lists customer proforma invoices on a CRUD page and chooses which report prints the selected
 * one. Items come from the invoice data store, filtered to proformas, with their dates cut to the
 * day. Add, duplicate and edit each return a lazily built Facture_ClientEditItemViewModel, while
 * delete and the view-item lookup go straight to the same data store. A subscription on
 * SelectedItem switches RapportImpression between the default proforma report and its _En variant,
 * based on the selected client's Export flag.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;

using SelvoFen.App.DataStores;
using SelvoFen.App.Enums;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using SelvoFen.Strings;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes {
    public class Factures_Client_ProformaPageViewModel : CrudPageViewModel<Vue_Facture_Client_List> {

        #region Constructors

        public Factures_Client_ProformaPageViewModel() : base(ResourceKeys.Factures_Client_Proformats, Rapports.Facture_Client_Proforma) {
            // Runs on each SelectedItem change. A null selection passes a null client, and a
            // client that is not found or has Export false falls back to the default report.
            this.WhenAnyValue(x => x.SelectedItem)
                .Subscribe(async x => {
                    if ((await DataAccessService.Current.ClientDataStore.GetViewItemAsync(x?.Client))?.Export ?? false) {
                        RapportImpression = Rapports.Facture_Client_Proforma_En;
                    }
                    else {
                        RapportImpression = Rapports.Facture_Client_Proforma;
                    }
                });
            EndConstructor();
        }

        #endregion Constructors

        #region Methods

        public override string GetModuleNameForVirtualGrid() {
            return "Facture_Client_Proforma";
        }

        #endregion Methods

        #region Accesses to the BaseCrudPageViewModel methods

        /// <summary>
        /// Select is lazy, so the date truncation changes each item only as the sequence is
        /// enumerated. An invoice dated at 14:30 on a given day shows as midnight of that day, and
        /// null due or payment dates stay null.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Facture_Client_List>> GetAllItemsAsync(CancellationToken cts) {
            return (await DataAccessService.Current
                            .Facture_ClientDataStore.GetViewItemsAsync())
                            .Where(x => x.Proforma)
                            .Select(x => {
                                x.Date_Echeance = x.Date_Echeance?.Date;
                                x.Date_Facture = x.Date_Facture.Date;
                                x.Date_Paiement = x.Date_Paiement?.Date;
                                return x;
                            });
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() {
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Facture_ClientEditItemViewModel(null, true)));
        }

        /// <summary>
        /// Loads the full view item by Identifiant (0 when item is null) and clones it, so the
        /// editor receives the clone rather than the loaded item.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Facture_Client_List item) {
            var itemDuplicate = await DataAccessService.Current.Facture_ClientDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemCloned = itemDuplicate.Clone();
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Facture_ClientEditItemViewModel(itemCloned, true)));
        }

        /// <summary>
        /// Uses the same lookup as duplication but hands the loaded item itself to the editor.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Facture_Client_List item) {
            var itemUpdate = await DataAccessService.Current.Facture_ClientDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Facture_ClientEditItemViewModel(itemUpdate, true)));
        }

        /// <summary>
        /// Returns the data store's result as is, with no check of its own.
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Facture_Client_List item) {
            var result = await DataAccessService.Current.Facture_ClientDataStore.DeleteEntityAsync(item.Identifiant);
            return result;
        }

        /// <summary>
        /// Passes the associations through unchanged and adds no entries of its own.
        /// </summary>
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Facture_Client_List item) {
            return listAssociations;
        }

        /// <summary>
        /// Gives the base class Identifiant as the row key. The accessor below uses that key for
        /// the data store lookup.
        /// </summary>
        public override Func<Vue_Facture_Client_List, long> FuncToGetIdentifier() => x => x.Identifiant;

        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
            => async x => await DataAccessService.Current.Facture_ClientDataStore.GetViewItemAsync(x);

        #endregion Accesses to the BaseCrudPageViewModel methods

        /// <summary>
        /// Adding is guarded by the general customer invoice key, while edit and delete use
        /// proforma-specific keys.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Facture_Client__Add_Existing_Values;

        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Facture_Client_Proforma__Modify;

        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Facture_Client_Proforma__Delete;


    }
}
