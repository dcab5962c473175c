/*
 * Connects the Sous_Categorie_Avoir data store to the generic CrudPageViewModel. List rows are
 * loaded in one call and keyed by Identifiant, and add, duplicate and edit each return a
 * LazyViewModel wrapping a Sous_Categorie_AvoirEditItemViewModel. Before a delete, the page counts
 * three kinds of records that still link to the sub-category: réclamations, client avoirs and
 * supplier avoirs. Add, edit and delete are each gated by their own Ticket_Avoir security key.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities.Base;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    public class Sous_Categorie_AvoirsPageViewModel : CrudPageViewModel<Vue_Sous_Categorie_Avoir_List>
    {
        public override Func<Vue_Sous_Categorie_Avoir_List, long> FuncToGetIdentifier() => x => x.Identifiant;

        /// <summary>
        /// Loads the full entity for a row's key and returns it as object, so the base class can
        /// fetch any entity type through one delegate shape.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.Sous_Categorie_AvoirDataStore.GetViewItemAsync(x);
        
        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Ticket_Avoir_Sous_Categorie_Avoir_AJOUTER;

        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Ticket_Avoir_Sous_Categorie_Avoir_MODIFIER;

        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Ticket_Avoir_Sous_Categorie_Avoir_SUPPRIMER;
        /// <summary>
        /// EndConstructor is called last, after the base constructor has taken the resource key for
        /// the page.
        /// </summary>
        public Sous_Categorie_AvoirsPageViewModel() : base(Strings.Enums.ResourceKeys.Sous_Categories)
        {
            EndConstructor();
        }

        /// <summary>
        /// The cancellation token is ignored, so a started load cannot be stopped from here.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Sous_Categorie_Avoir_List>> GetAllItemsAsync(CancellationToken cts) => await DataAccessService.Current.Sous_Categorie_AvoirDataStore.GetViewItemsAsync(false);

        /// <summary>
        /// The edit view model is created lazily by the factory, with fromWeakBuffer set to
        /// false.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() => await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Sous_Categorie_AvoirEditItemViewModel(), fromWeakBuffer: false));

        /// <summary>
        /// A null row gives key 0; the entity is cloned so that editing the duplicate never touches
        /// the instance the store returned.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Sous_Categorie_Avoir_List item)
        {
            var itemDuplicate = (await DataAccessService.Current.Sous_Categorie_AvoirDataStore.GetViewItemAsync(item?.Identifiant ?? 0)).Clone();
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Sous_Categorie_AvoirEditItemViewModel(itemDuplicate), fromWeakBuffer: false));
        }

        /// <summary>
        /// The loaded entity is passed as is, so the edit view model works directly on what the
        /// store returned.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Sous_Categorie_Avoir_List item)
        {
            var itemUpdate = await DataAccessService.Current.Sous_Categorie_AvoirDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Sous_Categorie_AvoirEditItemViewModel(itemUpdate), fromWeakBuffer: false));
        }

        /// <summary>
        /// The store's boolean is returned unchanged, so this override never yields null even
        /// though its return type allows it.
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Sous_Categorie_Avoir_List item)
        {
            var result = await DataAccessService.Current.Sous_Categorie_AvoirDataStore.DeleteEntityAsync(item.Identifiant);
            return result;
        }

        /// <summary>
        /// The three lookups run one after another, each awaited before the next starts.
        /// Dictionary.Add throws if the dictionary passed in already holds one of these labels. A
        /// null result counts as 0, so two linked client avoirs and nothing else give 0, 2 and 0.
        /// </summary>
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Sous_Categorie_Avoir_List item)
        {
            listAssociations.Add("Réclamation(s)", (await DataAccessService.Current.Sous_Categorie_AvoirDataStore.GetReclamationsAsync(item.Identifiant))?.Count() ?? 0);
            listAssociations.Add("Avoir(s) Client", (await DataAccessService.Current.Sous_Categorie_AvoirDataStore.GetAvoir_ClientsAsync(item.Identifiant))?.Count() ?? 0);
            listAssociations.Add("Avoir(s) Fournisseur", (await DataAccessService.Current.Sous_Categorie_AvoirDataStore.GetAvoir_FournisseursAsync(item.Identifiant))?.Count() ?? 0);
            return listAssociations;
        }
    }
}
