/*
 * Inventory list page built on the generic CRUD page view model. It supplies that base with hooks:
 * how to read a row's id, how to fetch a row or all rows from the inventory data store, which
 * security keys gate add, edit and delete, and how to build the editor for add, duplicate and
 * edit. Deletion goes straight to the data store. A right-click action, shown only with the
 * label-printing permission, gathers the palettes that have lot or DLUO discrepancies in the
 * selected inventory, lets the user pick some in a dialog, and prints labels for the ticked ones.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Stocks
{
    public class InventairesPageViewModel : CrudPageViewModel<Vue_Inventaire_List>
    {
        #region Access data base to get data on views

        /// <summary>
        /// The base uses this key to identify rows; here it is the view's Identifiant.
        /// </summary>
        public override Func<Vue_Inventaire_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }

        /// <summary>
        /// Lets the base reload one row by id through the inventory store.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            return async x => await DataAccessService.Current.InventaireDataStore.GetViewItemAsync(x);
        }

        #endregion

        #region Securité

        /// <summary>
        /// Each non-null key ties the matching CRUD command to that user permission.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.UserManage_Inventaire_Add;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.UserManage_Inventaire_Edit;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.UserManage_Inventaire_Delete;
        }

        #endregion

        #region constructor

        /// <summary>
        /// EndConstructor runs last, after the base has received the page title key.
        /// </summary>
        public InventairesPageViewModel() : base(ResourceKeys.titreInventairesBoite)
        {
            EndConstructor();
        }

        #endregion

        #region CRUD

        protected override async Task<IEnumerable<Vue_Inventaire_List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.InventaireDataStore.GetViewItemsAsync();
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // The editor is only built when the lazy value is first requested; Task.FromResult
            // wraps it because no await is needed.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new InventaireEditItemViewModel()));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Inventaire_List item)
        {
            // The row is fetched again from the store; a null item falls back to id 0.
            Vue_Inventaire_List toDuplicate = await DataAccessService.Current.InventaireDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            // The editor receives the Cloner result, whereas EditAsync hands the fetched row over
            // as is.
            Inventaire itemDuplicate = Cloner.Clone(toDuplicate);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new InventaireEditItemViewModel(itemDuplicate)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Inventaire_List item)
        {
            Vue_Inventaire_List toUpdate = await DataAccessService.Current.InventaireDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Compiles because Vue_Inventaire_List is assignable to Inventaire.
            Inventaire itemUpdate = toUpdate;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new InventaireEditItemViewModel(itemUpdate)));
        }


        protected override async Task<bool?> DeleteAsync(Vue_Inventaire_List item)
        {
            // Unlike duplicate and edit, a null item is not guarded here; the store's boolean is
            // returned and null is never produced.
            bool result = await DataAccessService.Current.InventaireDataStore.DeleteEntityAsync(item.Identifiant);

            return result;
        }

        #endregion

        #region Actions supplementaires au clic droit

        /// <summary>
        /// A new list is built on each call, so it is empty when the user lacks the label-printing
        /// permission.
        /// </summary>
        protected override List<Tuple<string, FontAwesome.WPF.FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            List<Tuple<string, FontAwesome.WPF.FontAwesomeIcon, Action<object>, bool?>> actions = new List<Tuple<string, FontAwesome.WPF.FontAwesomeIcon, Action<object>, bool?>>();

            if (SecurityService.Current.GetSecurity(SecurityKeys.Inventaire_Inventories_Impression_etiquettes))
            {
                actions.Add(GenerateActionSupplementaire("Imprimer les étiquettes modifiées", FontAwesome.WPF.FontAwesomeIcon.PrintSolid, async x => await ImpressionEtiquettesPaletteAsync(), true));
            }

            return actions;
        }

        protected async Task ImpressionEtiquettesPaletteAsync()
        {
            // With no label printer name on the connected user, only a message is shown.
            if (string.IsNullOrEmpty(ShellViewModel.Current.ConnectedUser?.EtiquettePrinterName))
            {
                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucune imprimante définie pour l'impression d'étiquette", true);
            }
            else if ((SelectedItems?.Count() ?? 0) > 1)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Impossible d'imprimer les étiquettes sur plus d'un inventaire.", true);
                return;
            }
            else
            {
                List<Vue_Palette_List_Light> ltsPal = new List<Vue_Palette_List_Light>();
                // Discrepancies are read for SelectedItem, the single selected inventory.
                IEnumerable<Vue_Inventaire_Historique_Ecart_Lot_List> ltsalEcartLot = await DataAccessService.Current.Inventaire_Historique_Ecart_LotDataStore.GetItemsOfInventaireAsync(SelectedItem?.Identifiant ?? 0);
                IEnumerable<Vue_Inventaire_Historique_Ecart_DLUO_List> ltsalEcartDluo = await DataAccessService.Current.Inventaire_Historique_Ecart_DLUODataStore.GetItemsOfInventaireAsync(SelectedItem?.Identifiant ?? 0);

                if (ltsalEcartLot.Count() + ltsalEcartDluo.Count() > 0)
                {
                    // Lot rows are added without checks, so two lot rows on one palette give two
                    // entries.
                    foreach (Vue_Inventaire_Historique_Ecart_Lot_List item in ltsalEcartLot)
                    {
                        ltsPal.Add(await DataAccessService.Current.PaletteDataStore.GetLightItemAsync(item.Palette));
                    }

                    // DLUO palettes are added only if not already listed; for example, lot rows on
                    // A and B plus a DLUO row on A give the list A, B.
                    foreach (Vue_Inventaire_Historique_Ecart_DLUO_List dluo in ltsalEcartDluo)
                    {
                        Vue_Palette_List_Light paltoadd = await DataAccessService.Current.PaletteDataStore.GetLightItemAsync(dluo.Palette);
                        if (!ltsPal.Any(pal => pal.Identifiant == paltoadd.Identifiant))
                        {
                            ltsPal.Add(paltoadd);
                        }
                    }

                    // The dialog gets an empty binding list and the candidate palettes; Result
                    // true means the user confirmed.
                    Import_PaletteViewModel selectPalette = Window_Displayer_Service.Current.Get<Import_PaletteViewModel>(Window_Displayer_Service_Keys.Import_Palette_From_Inventory_Impression, new Tuple<BindingList<Vue_Palette_List_Light>, List<Vue_Palette_List_Light>>(new BindingList<Vue_Palette_List_Light>(), ltsPal));

                    if (selectPalette?.Result == true)
                    {
                        // IsLoading stays true for the whole print loop. If PrintAsync throws, the
                        // error is shown and the reset below still runs.
                        IsLoading = true;
                        try
                        {
                            // Only ticked entries are printed, each with the connected user's id,
                            // or 0 without a user.
                            foreach (var item in selectPalette?.List?.Where(l => l.Selected) ?? Enumerable.Empty<SelectableObject<Vue_Palette_List_Light>>())
                            {
                                await DataAccessService.Current.PaletteDataStore.PrintAsync(item?.Item?.Identifiant, ShellViewModel.Current.ConnectedUser?.Identifiant ?? 0);
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception ends the loop, so palettes after the failing one are
                            // not printed.
                            MessageBoxService.Current.ShowMessageBoxInformation(ex.Message, true);
                        }
                        finally
                        {
                            IsLoading = false;
                        }
                    }
                }
                else
                {
                    // Shown when the inventory has neither lot nor DLUO discrepancy rows.
                    MessageBoxService.Current.ShowMessageBoxInformation("Aucune palette avec des écarts de lot ou DLUO enregistrées", true);
                }
            }
        }



        #endregion




    }
}
