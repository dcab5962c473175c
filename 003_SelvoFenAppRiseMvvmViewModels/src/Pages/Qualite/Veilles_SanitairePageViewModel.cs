/*
 * Drives the sanitary-watch quality page by overriding the CrudPageViewModel hooks for
 * Vue_Veille_Sanitaire_List, sending reads, edits and deletes to Veille_SanitaireDataStore by
 * Identifiant. Beyond CRUD, it adds an "Envoi Outlook" entry to the right-click menu. That entry
 * calls the instance CreateMailAsync, which raises IsLoading while the static overload opens a
 * tracking mail for the selection. Afterwards it refreshes each returned row in the list. The
 * static overloads need no page instance and can be called with a single row or with a sequence.
 */
using FontAwesome.WPF;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Extensions;
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Qualite
{
    /// <summary>
    /// Classe de viewmodel de la page des Veilles sanitaire
    /// </summary>
    public class Veilles_SanitairePageViewModel : CrudPageViewModel<Vue_Veille_Sanitaire_List>
    {
        public override Func<Vue_Veille_Sanitaire_List, long> FuncToGetIdentifier() => x => x.Identifiant;
        /// <summary>
        /// Hands the base class a fetch-by-identifier lookup whose result is boxed as object.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async (long x) => await DataAccessService.Current.Veille_SanitaireDataStore.GetViewItemAsync(x);
        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.pageQualiteVeilleSanitaireAddAccess;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.pageQualiteVeilleSanitaireEditAccess;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.pageQualiteVeilleSanitaireDeleteAccess;
        /// <summary>
        /// Constructeur de la classe <see cref="Veilles_SanitairePageViewModel"/>
        /// </summary>
        public Veilles_SanitairePageViewModel() : base(ResourceKeys.Veille_Sanitaire_title) => EndConstructor();
        

        protected override async Task<IEnumerable<Vue_Veille_Sanitaire_List>> GetAllItemsAsync(CancellationToken cts) => await DataAccessService.Current.Veille_SanitaireDataStore.GetViewItemsAsync();
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() => await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Veille_SanitaireEditItemViewModel()));
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Veille_Sanitaire_List item)
        {
            // The duplicate starts from a clone of the record re-read from the datastore, not from
            // the list row. A null row is looked up with identifier 0.
            var itemDuplicate = SelvoFen.Helpers.Cloner.Clone(await DataAccessService.Current.Veille_SanitaireDataStore.GetViewItemAsync(item?.Identifiant ?? 0));
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Veille_SanitaireEditItemViewModel(itemDuplicate)));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Veille_Sanitaire_List item)
        {
            // Editing passes the fetched record straight to the editor without cloning it.
            var item2 = await DataAccessService.Current.Veille_SanitaireDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemUpdate = item2;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Veille_SanitaireEditItemViewModel(itemUpdate)));
        }

        /// <summary>
        /// item must not be null, because Identifiant is read directly.
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Veille_Sanitaire_List item) => await DataAccessService.Current.Veille_SanitaireDataStore.DeleteEntityAsync(item.Identifiant);

        /// <summary>
        /// fonction qui permet de surcharger l'action du menu "clic droit" de la page
        /// </summary>
        protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            return new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>
            {

                GenerateActionSupplementaire("Envoi Outlook",FontAwesomeIcon.Envelope,async x => 
                {
                    await CreateMailAsync();
                }, true)
            };
        }

        protected async Task CreateMailAsync()
        {
            // IsLoading covers only the mail step. It is cleared before the refresh loop, so the
            // refreshes run outside the loading state.
            IsLoading = true;
            var lstId = await CreateMailAsync(SelectedItems);
            IsLoading = false;
            // Each returned identifier triggers one awaited RefreshList_UpdateItem call. Because
            // the static overload stops after the first item, this refreshes at most one row.
            await lstId?.ForEachAsync(async x => await RefreshList_UpdateItem(x));
        }

        public static async Task CreateMailAsync(Vue_Veille_Sanitaire_List selectedItem)
        {
            var lstItem = new List<Vue_Veille_Sanitaire_List>();
            // A null row leaves the list empty, so no mail is opened. The identifiers returned by
            // the inner call are discarded here.
            if (selectedItem != null) lstItem.Add(selectedItem);
            await CreateMailAsync(lstItem);
        }

        public static async Task<List<long>> CreateMailAsync(IEnumerable<Vue_Veille_Sanitaire_List> selectedItems)
        {
            var listIdUpdate = new List<long>();
            // Because of the break, only the first element gets a mail. An empty sequence returns
            // an empty list.
            foreach (var item in selectedItems)
            {
                // Opens a new Outlook mail addressed to a fixed recipient, tagged from the "VS"
                // prefix and the row identifier. The remaining arguments are empty or null.
                OutlookManipulator.OpenNewMailAndTestOutlookInstalled(string.Empty, "suivi@client.example;", SuiviTags.GetTag("VS",item.Identifiant),null,string.Empty);
                // The identifier is recorded so that the page overload can refresh that row once
                // the mail has been opened.
                listIdUpdate.Add(item.Identifiant);
                break; // on ne peut envoyer qu'un seul suivi à la fois
            }
            return listIdUpdate;
        }
    }
}
