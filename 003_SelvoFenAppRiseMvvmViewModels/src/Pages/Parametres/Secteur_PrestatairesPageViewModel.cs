/*
 * Drives the provider-sector list page by filling in CrudPageViewModel hooks, with every data call
 * going through DataAccessService.Current.Secteur_PrestataireDataStore. Rows of
 * Vue_Secteur_Prestataire_List are keyed by Identifiant. Fixed Secteur_Prestataire keys gate add,
 * edit and delete, and Secteur_PrestataireEditItemViewModel factories serve add, duplicate and
 * edit. Duplicate and edit reload the chosen row by identifier before building the editor. Before
 * deletion, the number of companies tied to the sector is reported.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings;
using SelvoFen.Strings.Enums;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    public class Secteur_PrestatairesPageViewModel : CrudPageViewModel<Vue_Secteur_Prestataire_List>
    {
        public override Func<Vue_Secteur_Prestataire_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }

        /// <summary>
        /// Hands the base class a lookup that fetches one row by identifier and returns it as
        /// object.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            return async x => {
                return await DataAccessService.Current.Secteur_PrestataireDataStore.GetViewItemAsync(x, false);
            };
        }

        /// <summary>
        /// Add, edit and delete each map to one fixed permission key for this entity; none returns
        /// null.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Secteur_Prestataire_Ajouter;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Secteur_Prestataire_Modifier;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Secteur_Prestataire_Supprimer;
        }

        public Secteur_PrestatairesPageViewModel()
            : base(ResourceKeys.Secteur_Prestataires)
        {
            EndConstructor();
        }
        protected override async Task<IEnumerable<Vue_Secteur_Prestataire_List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.Secteur_PrestataireDataStore.GetViewItemsAsync(false);
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // The editor is built only when LazyViewModel runs the lambda, not when AddAsync
            // returns.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Secteur_PrestataireEditItemViewModel()));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>?> DuplicateAsync(Vue_Secteur_Prestataire_List item)
        {
            // Reads the current row by identifier instead of using the list row; a null item leads
            // to a lookup with 0.
            Vue_Secteur_Prestataire_List itemToDuplicate = await DataAccessService.Current.Secteur_PrestataireDataStore.GetViewItemAsync(item?.Identifiant ?? 0, false);
            // The editor gets the Clone result, converted to Secteur_Prestataire.
            Secteur_Prestataire itemDuplicate = itemToDuplicate.Clone<Vue_Secteur_Prestataire_List>();

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Secteur_PrestataireEditItemViewModel(itemDuplicate)));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>?> EditAsync(Vue_Secteur_Prestataire_List item)
        {
            Vue_Secteur_Prestataire_List itemModifier = await DataAccessService.Current.Secteur_PrestataireDataStore.GetViewItemAsync(item?.Identifiant ?? 0, false);
            // Edit skips Clone and converts the loaded row straight to Secteur_Prestataire for the
            // editor.
            Secteur_Prestataire itemUpdate = itemModifier;

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Secteur_PrestataireEditItemViewModel(itemUpdate)));
        }
        protected override async Task<bool?> DeleteAsync(Vue_Secteur_Prestataire_List item)
        {
            // The store's bool outcome is returned as a bool? that cannot be null here.
            bool success = await DataAccessService.Current.Secteur_PrestataireDataStore.DeleteEntityAsync(item.Identifiant);

            return success;
        }

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Secteur_Prestataire_List item)
        {
            // The count comes from GetEntreprisesAsync on the sector, with null treated as 0. For
            // example, 5 linked companies give "Prestataire(s)"=5. Add throws if the caller's
            // dictionary already holds that label.
            listAssociations.Add("Prestataire(s)", (await DataAccessService.Current.Secteur_PrestataireDataStore.GetEntreprisesAsync((Secteur_Prestataire)item))?.Count() ?? 0);
            return listAssociations;
        }
    }
}
