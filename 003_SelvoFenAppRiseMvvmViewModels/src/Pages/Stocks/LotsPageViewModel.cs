/*
 * Drives a list page of lot view rows on top of a generic CRUD page base, supplying how rows are
 * listed, identified, fetched one at a time, added, duplicated, edited and deleted through the lot
 * data store. The LotsSoldes flag chooses which list is loaded, and its change handler reruns the
 * search. A selection change loads that lot's palettes into Children, and ChildrenCount text is
 * rebuilt from that list. Two extra right-click actions block or unblock every palette of the
 * selected lots, saving each palette and inserting an automatic chat entry for it.
 */
using SelvoFen.Constants;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using ReactiveUI.Fody.Helpers;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Services;
using Telerik.Windows.Controls;
using FontAwesome.WPF;
using SelvoFen.Strings;
using SelvoFen.Strings.Enums;
using SelvoFen.Strings.Helpers;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.Helpers;
using SelvoFen.Entities;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Stocks
{
    public class LotsPageViewModel : CrudPageViewModel<Vue_Lot_List>
    {
        #region Functions
        /// <summary>
        /// The base page uses this selector to get each row's key from Identifiant.
        /// </summary>
        public override Func<Vue_Lot_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }
        /// <summary>
        /// Wraps the data store fetch so the base page can reload a single row by its key, with the
        /// result boxed as object.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            async Task<object> Accessor(long x) => await DataAccessService.Current.LotDataStore.GetViewItemAsync(x);
            return Accessor;
        }
        #endregion

        #region SecurityKeys
        /// <summary>
        /// Each CRUD action is tied to its own lot permission key.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Lots_Ajouter;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Lots_Modifier;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Lots_Supprimer;
        #endregion

        #region Properties
        [Reactive]
        public List<Vue_Palette_List> Children { get; set; }
        [Reactive]
        public string ChildrenCount { get; set; }
        [Reactive]
        public bool ChildrenIsLoading { get; set; }
        [Reactive]
        public bool LotsSoldes { get; set; }
        #endregion

        #region Methodss
        /// <summary>
        /// When LotsSoldes is true, the store's GetViewItemsAsync is called with false; otherwise
        /// only the non-soldes rows are requested.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Lot_List>> GetAllItemsAsync(CancellationToken cts)
        {
            IEnumerable<Vue_Lot_List> items;
            if (LotsSoldes)
                items = await DataAccessService.Current.LotDataStore.GetViewItemsAsync(false);
            else
                items = await DataAccessService.Current.LotDataStore.GetViewItemsNonSoldesAsync();
            return items;
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Passing null gives the edit view model an empty lot to fill in.
            return new LazyViewModel<ObservableEditItemViewModel>(() => new LotEditItemViewModel(null), false);
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Lot_List item)
        {
            // A null item requests identifier 0.
            Vue_Lot_List localCopy = await DataAccessService.Current.LotDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The freshly fetched row is cloned, so the edit form starts from stored values rather
            // than from the grid row.
            Vue_Lot_List itemDuplicate = localCopy.Clone();
            return new LazyViewModel<ObservableEditItemViewModel>(() => new LotEditItemViewModel(itemDuplicate), false);
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Lot_List item)
        {
            // Edits work on a freshly fetched row, not on the instance shown in the grid.
            Vue_Lot_List localCopy = await DataAccessService.Current.LotDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            Vue_Lot_List itemUpdate = localCopy;
            return new LazyViewModel<ObservableEditItemViewModel>(() => new LotEditItemViewModel(itemUpdate), false);
        }
        protected override async Task<bool?> DeleteAsync(Vue_Lot_List item)
        {
            bool result = await DataAccessService.Current.LotDataStore.DeleteEntityAsync(item.Identifiant);
            return result;
        }
        /// <summary>
        /// Each linked record type is counted under its own label; a null result from the store
        /// counts as 0. Dictionary.Add throws if one of these labels is already present in the
        /// incoming dictionary.
        /// </summary>
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Lot_List item)
        {
            listAssociations.Add("Bulletin(s) Analyse", (await DataAccessService.Current.LotDataStore.GetBulletin_AnalysesAsync(item))?.Count() ?? 0);
            listAssociations.Add("Details(s)", (await DataAccessService.Current.LotDataStore.GetDetail_LotsAsync(item))?.Count() ?? 0);
            listAssociations.Add("Expedition Fournisseur Contenu(s)", (await DataAccessService.Current.LotDataStore.GetExpedition_Fournisseur_ContenusAsync(item))?.Count() ?? 0);
            listAssociations.Add("Palette(s)", (await DataAccessService.Current.LotDataStore.GetPalettesAsync(item))?.Count() ?? 0);
            listAssociations.Add("Contenu(s) de Préparation", (await DataAccessService.Current.LotDataStore.GetPreparation_ContenusAsync(item))?.Count() ?? 0);
            return listAssociations;
        }
        protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            // Both entries run their action asynchronously on the current selection, ignoring the
            // menu argument.
            var resultat = new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>
            {
                GenerateActionSupplementaire(Translation.GetTranslation(ResourceKeys.Actions_BloquerLot), FontAwesomeIcon.Lock, async x => await this.BloquerLotAsync(), true),
                GenerateActionSupplementaire(Translation.GetTranslation(ResourceKeys.Actions_DebloquerLot), FontAwesomeIcon.Unlock, async x => await this.DebloquerLotAsync(), true)
            };
            return resultat;
        }
        protected async Task BloquerLotAsync()
        {
            if (SelectedItems?.Any() == true)
            {
                // Item1 of the returned pair tells whether the user confirmed, and Item2 holds the
                // typed reason, which becomes each palette's blocking comment.
                var retour = MessageBoxService.Current.ShowMessageBoxAndWaitForEntry_Text("Souhaitez-vous rééllement bloquer l'ensemble des palettes de ce(s) lot(s) ? Donnez la raison du blocage", true);
                if (retour.Item1)
                {
                    IsLoading = true;
                    // For every selected lot, each of its palettes is marked blocked, saved, and
                    // then logged with an automatic "Blocage du lot" chat message whose Palette
                    // field is set to the palette's identifier.
                    await this.SelectedItems?.ForEachAsync(async currentItem =>
                    {
                        IEnumerable<Vue_Palette_List> paletteToUpdate = await DataAccessService.Current.LotDataStore.GetPalettesAsync(currentItem);
                        await paletteToUpdate.ForEachAsync(async x =>
                        {
                            x.Bloque = true;
                            x.Commentaire_Blocage = retour.Item2;
                            await DataAccessService.Current.PaletteDataStore.UpdateEntityAsync(x);
                            await ChatGenerator.GenerateAndInsertChatAutomatic("Blocage du lot", x.Identifiant, (chat, id) =>
                            {
                                chat.Palette = id;
                            });
                        });
                    });
                    IsLoading = false;
                }
            }
        }
        protected async Task DebloquerLotAsync()
        {
            // The confirmation dialog is shown only when at least one lot is selected, because the
            // && stops evaluation first.
            if (this.SelectedItems?.Any() == true && MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Souhaitez-vous rééllement débloquer l'ensemble des palettes de ce(s) lot(s) ?", true))
            {
                IsLoading = true;
                // Collects palettes that this action leaves blocked, so they can be reported once
                // all lots are processed.
                List<Vue_Palette_List> palnondebloque = new List<Vue_Palette_List>();
                await this.SelectedItems?.ForEachAsync(async currentItem =>
                {
                    IEnumerable<Vue_Palette_List> paletteToUpdate = await DataAccessService.Current.LotDataStore.GetPalettesAsync(currentItem);
                    await paletteToUpdate.ForEachAsync(async x =>
                    {
                        // Palettes with Bloque_Qualite set are not changed. For example, a lot
                        // with palettes A (quality-blocked) and B gets only B unblocked and saved,
                        // while A is listed in the closing message.
                        if (x.Bloque_Qualite)
                            palnondebloque.Add(x);
                        else
                        {
                            x.Bloque = false;
                            // Unblocking clears the reason that was stored when the palette was
                            // blocked.
                            x.Commentaire_Blocage = string.Empty;
                            await DataAccessService.Current.PaletteDataStore.UpdateEntityAsync(x);
                            await ChatGenerator.GenerateAndInsertChatAutomatic("Déblocage du lot", x.Identifiant, (chat, id) =>
                            {
                                chat.Palette = id;
                            });
                        }

                    });
                });
                IsLoading = false;
                // The message is shown only after the loading state is cleared, and it lists the
                // Numero of each skipped palette on its own line.
                if(palnondebloque.Any())
                {
                    string msg = "Une ou plusieurs palette ont été bloquées par la qualité, merci de passer par le service qualité pour le déblocage.";
                    msg += Environment.NewLine + "Palettes concernées :";
                    foreach (var pal in palnondebloque)
                        msg += Environment.NewLine + "-" + pal.Numero;
                    MessageBoxService.Current.ShowMessageBoxInformation(msg, true);
                }
                
            }
        }
        #endregion

        #region EventHandler

        /// <summary>
        /// Reruns the search so the list matches the new LotsSoldes choice.
        /// </summary>
        async void LotsSoldesChange(bool x)
        {
            await SearchCommandAsync(true);
        }
        async void SelectedItemChange(Vue_Lot_List x)
        {
            await LoadChildrenAsync();
        }
        void ChildrenChange(List<Vue_Palette_List> x)
        {
            // For example, 3 palettes give "Palettes disponibles (3)", and a null list gives a
            // count of 0.
            ChildrenCount = "Palettes disponibles (" + (x?.Count ?? 0).ToString() + ")";
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Incremented on each load of children, so that only the most recent load writes its
        /// results.
        /// </summary>
        private int childrenLoadVersion;

        async public Task LoadChildrenAsync()
        {
            // The version is captured before the await. If the selection changes quickly, say from
            // load 1 to load 2, load 1 returns after its fetch and load 2 sets Children.
            var version = ++childrenLoadVersion;
            ChildrenIsLoading = true;
            // A null result from the store becomes an empty list, so Children is never set to null
            // here.
            var children = ((await DataAccessService.Current.LotDataStore.GetPalettesAsync((Entities.Lot)SelectedItem))?.ToList()) ?? new List<Vue_Palette_List>();
            // A newer selection started its own load while this one was awaiting; it owns the list.
            if (version != childrenLoadVersion)
                return;
            Children = children;
            // ChildrenIsLoading is cleared only by the load that writes Children; a superseded
            // load leaves the flag for the newer one to clear.
            ChildrenIsLoading = false;
        }
        #endregion
    }
}
