/*
 * Drives a list page of envelope-release view rows by overriding the steps of CrudPageViewModel.
 * GetAllItemsAsync loads every row from the Deblocage_Financier_Enveloppe datastore, and
 * FuncToGetIdentifier picks out each row's key. That Identifiant key is then used to fetch a
 * single view item for duplicate and edit, and to delete through the same datastore. Add,
 * duplicate and edit each return a lazily built edit item view model, and each CRUD action checks
 * its own security key.
 */
using DynamicData;
using FontAwesome.Sharp;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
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
using System.Threading;
using System.Threading.Tasks;
using SelvoFen.Strings;
using System.Reactive;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Gestion
{
    public class Deblocage_Financier_EnveloppesPageViewModel : CrudPageViewModel<Vue_Deblocage_Financier_Enveloppe_List>
    {

        #region Overrides
        /// <summary>
        /// Identifiant is the one key used throughout this class: the lookup below, DuplicateAsync,
        /// EditAsync and DeleteAsync all pass it to the datastore.
        /// </summary>
        public override Func<Vue_Deblocage_Financier_Enveloppe_List, long> FuncToGetIdentifier() { return x => x.Identifiant; }
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() { return async x => await DataAccessService.Current.Deblocage_Financier_EnveloppeDataStore.GetViewItemAsync(x); }

        /// <summary>
        /// Each action has its own key here, while the two stock pages in this folder return null
        /// for all three.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add() { return SecurityKeys.Deblocage_Financier_Enveloppe_Ajouter; }
        public override SecurityKeys? GetSecurityKey_Edit() { return SecurityKeys.Deblocage_Financier_Enveloppe_Editer; }
        public override SecurityKeys? GetSecurityKey_Delete() { return SecurityKeys.Deblocage_Financier_Enveloppe_Supprimer; }
        #endregion
        #region Constructor

        /// <summary>
        /// EndConstructor runs as the last step, after the base constructor has received the
        /// resource key and null.
        /// </summary>
        public Deblocage_Financier_EnveloppesPageViewModel() : base(ResourceKeys.Deblocage_Financier_Enveloppe, null)
        {
            EndConstructor();
        }
        #endregion
        #region Validation
        #endregion
        #region Page Basics
        #region Properties

        #endregion
        /// <summary>
        /// Registers a single legend entry, the label "Soldé" with a light green brush.
        /// </summary>
        public override async void SetLegende()
        {
            AddLegende("Soldé", System.Windows.Media.Brushes.LightGreen);
            
        }
        #endregion
        #region API
        protected override async Task<IEnumerable<Vue_Deblocage_Financier_Enveloppe_List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.Deblocage_Financier_EnveloppeDataStore.GetViewItemsAsync();
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Add passes null to the edit item view model, whereas duplicate and edit pass an item
            // fetched from the datastore; the second LazyViewModel argument is false in all three.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Deblocage_Financier_EnveloppeEditItemViewModel(null), false));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Deblocage_Financier_Enveloppe_List item)
        {
            // A null item falls back to identifier 0L for the lookup.
            var r = await DataAccessService.Current.Deblocage_Financier_EnveloppeDataStore.GetViewItemAsync(item?.Identifiant ?? 0L);
            // Duplicate hands the Cloner.Clone result to the view model rather than r itself,
            // while EditAsync passes the fetched item directly.
            var itemDuplicate = Cloner.Clone(r);
            // Task.FromResult wraps an already built LazyViewModel, and the lambda delays creating
            // the edit view model until the LazyViewModel calls it.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Deblocage_Financier_EnveloppeEditItemViewModel(itemDuplicate), false));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Deblocage_Financier_Enveloppe_List item)
        {
            var r = await DataAccessService.Current.Deblocage_Financier_EnveloppeDataStore.GetViewItemAsync(item?.Identifiant ?? 0L);
            var itemUpdate = r;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Deblocage_Financier_EnveloppeEditItemViewModel(itemUpdate), false));
        }
        protected override async Task<bool?> DeleteAsync(Vue_Deblocage_Financier_Enveloppe_List item)
        {
            // Item is dereferenced here without a null fallback, and the datastore's nullable bool
            // is returned as is.
            var r = await DataAccessService.Current.Deblocage_Financier_EnveloppeDataStore.DeleteEntityAsync(item.Identifiant);
            return r;
        }
        protected override async Task<System.Collections.Generic.Dictionary<string, int>> PossibiliteSuppressionAsync(System.Collections.Generic.Dictionary<string, int> listAssociations, Vue_Deblocage_Financier_Enveloppe_List item)
        {
            // Returns the incoming association counts unchanged, adding no entries of its own.
            return listAssociations;
        }
        #endregion

    }
}
