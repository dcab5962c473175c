/*
 * Manages the list page for container rows: it gives its CRUD base class a row identifier, loaders
 * from the container data store, per-action security keys, and lazily built edit view models for
 * add, duplicate and edit. Edit and duplicate both reload the full row by identifier before
 * building the form. Duplicate hands the form a clone, while edit hands it the reloaded object
 * itself. Before a delete, the page counts the invoices linked to the row. A right-click action
 * opens an Outlook mail tagged with the identifier of a single selected container.
 */
#region References
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.App.Services;
using SelvoFen.Strings.Enums;
using FontAwesome.WPF;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
#endregion References
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Achats
{

    public class ConteneursPageViewModel : CrudPageViewModel<Vue_Conteneur_List>
    {

        public override System.Func<Entities_Lists.Vue_Conteneur_List, long> FuncToGetIdentifier()
        {
            // The base class uses this selector to tell rows apart by their long identifier.
            return x => x.Identifiant;
        }

        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            // Loads one detail row by identifier and returns it as object, so the base class can
            // call it without knowing the row type.
            return async (x) => await DataAccessService.Current.ConteneurDataStore.GetViewItemAsync(x);
        }

        public override SecurityKeys? GetSecurityKey_Add() { return SecurityKeys.Achats_SecurityKey_AjouterConteneur; }
        public override SecurityKeys? GetSecurityKey_Edit() { return SecurityKeys.Achats_SecurityKey_ModifierConteneur; }
        public override SecurityKeys? GetSecurityKey_Delete() { return SecurityKeys.Achats_SecurityKey_SupprimerConteneur; }


        public ConteneursPageViewModel()
            : base(ResourceKeys.CONTENEURS)
        {
            EndConstructor();
        }

        protected async override Task<IEnumerable<Vue_Conteneur_List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.ConteneurDataStore.GetViewItemsAsync();
        }

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // A null argument gives an empty form. The lambda runs only when the lazy view model
            // is first requested.
            return await Task.FromResult<LazyViewModel<ObservableEditItemViewModel>>(new LazyViewModel<ObservableEditItemViewModel>(() => new ConteneurEditItemViewModel(null)));
        }

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Conteneur_List item)
        {
            // A null item falls back to identifier 0, which is still passed to the data store.
            var itemDuplicateFull = await DataAccessService.Current.ConteneurDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The form gets a clone, so edits to the copy do not change the reloaded object.
            var itemDuplicate = Cloner.Clone<Vue_Conteneur_List>(itemDuplicateFull);
            return await Task.FromResult<LazyViewModel<ObservableEditItemViewModel>>(new LazyViewModel<ObservableEditItemViewModel>(() => new ConteneurEditItemViewModel(itemDuplicate)));
        }

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Conteneur_List item)
        {
            var itemUpdateFull = await DataAccessService.Current.ConteneurDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Unlike duplicate, the reloaded object goes to the form directly, with no clone.
            var itemUpdate = itemUpdateFull;
            return await Task.FromResult<LazyViewModel<ObservableEditItemViewModel>>(new LazyViewModel<ObservableEditItemViewModel>(() => new ConteneurEditItemViewModel(itemUpdate)));
        }

        protected async override Task<bool?> DeleteAsync(Vue_Conteneur_List item)
        {
            // The data store's nullable result is returned unchanged.
            var res = await DataAccessService.Current.ConteneurDataStore.DeleteEntityAsync(item.Identifiant);
            return res;
        }

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Conteneur_List item)
        {
            var itemsAssociesFactures = await DataAccessService.Current.ConteneurDataStore.GetFacture_Transitaire_ConteneursAsync(item);
            // Dictionary.Add throws if the "Facture(s)" key already exists, so the caller must
            // pass a dictionary without it. A null result counts as 0.
            listAssociations.Add("Facture(s)", itemsAssociesFactures?.Count() ?? 0);
            return listAssociations;
        }

        protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            var actionsPageEnPlus = new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>{
                GenerateActionSupplementaire("Envoi Outlook", FontAwesomeIcon.PaperPlaneOutline, async (x) => await CreateMailAsync(), true)
            };
            return actionsPageEnPlus;
        }

        protected async Task CreateMailAsync()
        {
            IsLoading = true;
            await CreateMailAsync(this.SelectedItems);
            IsLoading = false;
        }

        public static async Task CreateMailAsync(Vue_Conteneur_List selectedItem)
        {
            List<Vue_Conteneur_List> res = new List<Vue_Conteneur_List >();
            // A null item gives an empty list, so the callee opens no mail.
            if (selectedItem != null) { res.Add(selectedItem); }
            await CreateMailAsync(res);
        }

        public static async Task<List<long>> CreateMailAsync(IEnumerable<Vue_Conteneur_List> selectedItems)
        {
            List<long> idDone = new List<long>();
            // Two or more selected rows show a message and return an empty list. A null or empty
            // selection falls through to the null check below.
            if (selectedItems?.Count() > 1) { MessageBoxService.Current.ShowMessageBoxInformation("Merci de ne sélectionner qu'un seul élément", true); return idDone; }
            Vue_Conteneur_List item = selectedItems?.FirstOrDefault();
            if (item != null)
            {
                // The mail is tagged with "CO" and the item identifier, and that identifier is the
                // only one returned.
                OutlookManipulator.OpenNewMailAndTestOutlookInstalled(null, ExchangeMail.MAIL_SUIVI, SuiviTags.GetTag("CO", item.Identifiant));
                idDone.Add(item.Identifiant);
                return idDone;
            }
            return idDone;
        }
    }
}
