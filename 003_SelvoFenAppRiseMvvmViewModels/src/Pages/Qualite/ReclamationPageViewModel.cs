/*
 * Drives the complaints page in the quality area as a CrudPageViewModel over Vue_Reclamation_List
 * rows loaded through ReclamationDataStore. The All flag filters the load, and changing it re-runs
 * the search. Adding sends the user to the traceability page instead of opening an editor, while
 * duplicate and edit pass the list row, cloned or as is, to ReclamationEditItemViewModel. Three
 * right-click actions close the selected complaints on the customer, supplier or carrier side. The
 * instance ClotureAsync sets IsLoading around the static closing routine, then refreshes each
 * returned id in the list.
 */
using FontAwesome.WPF;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Stocks;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reactive.Linq;
using System.Resources;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Qualite
{
    public class ReclamationPageViewModel : CrudPageViewModel<Entities_Lists.Vue_Reclamation_List>
    {
        /// <summary>
        /// Element obligatoire de la recherche
        /// </summary>
        [Reactive]
        public bool All { get; set; }

        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Qualite_Reclamation_Ajouter;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Qualite_Reclamation_Modifier;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Qualite_Reclamation_Supprimer;
        }

        public ReclamationPageViewModel()
            : base(ResourceKeys.Reclamation_Title)
        {
            // WhenAnyValue emits the current value as soon as it is subscribed, so Skip(1) drops
            // that first emission and only later changes of All start a new search.
            this.WhenAnyValue(x => x.All)
                .Skip(1).Subscribe(async x =>
                {
                    await SearchCommandAsync(true);
                });

            EndConstructor();
        }

        public override async void SetLegende()
        {
            AddLegende("Clos", Brushes.LightGreen);
            AddLegende("Clos Client", Brushes.Aquamarine);
            AddLegende("Délai Dépassé", Brushes.Tomato);
            AddLegende("Délai Court", Brushes.Orange);
        }

        protected override async Task<IEnumerable<Vue_Reclamation_List>> GetAllItemsAsync(CancellationToken cts)
        {
            // All is passed to GetReclamationsArchiveesAsync. A null result stays null through ?.,
            // and otherwise rows are sorted newest Identifiant first, e.g. 42, 17, 3.
            return (await DataAccessService.Current.ReclamationDataStore.GetReclamationsArchiveesAsync(All))?.OrderByDescending(x => x.Identifiant);
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // No edit view model is produced here: the user is sent to TracabilitesPageViewModel
            // and null is returned to the base.
            await new LazyViewModel<TracabilitesPageViewModel>(() => new TracabilitesPageViewModel()).AutoNavigateAsync();
            return null;
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Reclamation_List item)
        {
            // Clones the list row directly, without reloading it from the data store, and null is
            // passed as the second constructor argument.
            var itemDuplicate = item.Clone();

           
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new ReclamationEditItemViewModel(itemDuplicate, null)));
            
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Reclamation_List item)
        {
            // The list row object itself is passed on, without a reload from the data store.
            var itemUpdate = item;
           
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new ReclamationEditItemViewModel(itemUpdate,null)));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Reclamation_List item)
        {
           var value = await DataAccessService.Current.ReclamationDataStore.DeleteEntityAsync(item.Identifiant);
             return value;
           
        }


        /// <summary>
        /// Each entry passes a fixed type code to ClotureAsync, which acts on all SelectedItems;
        /// the clicked argument x is not used.
        /// </summary>
        protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            return new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>()
            {
                GenerateActionSupplementaire(
                    "Clos Client",
                    FontAwesomeIcon.Times,
                    async x =>
                    {
                        await this.ClotureAsync(1);
                    },
                    true),
                 GenerateActionSupplementaire(
                    "Clos Fournisseur",
                    FontAwesomeIcon.Times,
                    async x =>
                    {
                        await this.ClotureAsync(2);
                    },
                    true),
                  GenerateActionSupplementaire(
                    "Clos Transporteur",
                    FontAwesomeIcon.Times,
                    async x =>
                    {
                        await this.ClotureAsync(3);
                    },
                    true)
             };
        }
        /// <summary>
        /// IsLoading covers only the closing work, and the list refresh runs after it is reset. The
        /// ids returned include every processed item, closed or not, because the static routine
        /// saves each one.
        /// </summary>
        protected async Task ClotureAsync(int type)
        {
            IsLoading = true;
            var ids = await ClotureAsync(type, SelectedItems);
            IsLoading = false;
            await ids?.ForEachAsync(async x =>
            {
                await base.RefreshList_UpdateItem(x);
            });

        }

        /// <summary>
        /// Wraps a single row in a list so the batch overload does the work. A null row gives an
        /// empty list, so nothing is saved. The language argument is forwarded as the type code.
        /// </summary>
        public static async Task ClotureAsync(int language, Entities_Lists.Vue_Reclamation_List selectedItem)
        {
            List<Entities_Lists.Vue_Reclamation_List> selectedItems = new List<Entities_Lists.Vue_Reclamation_List>();
            if (selectedItem != null)
            {
                selectedItems.Add(selectedItem);
            }
            await ClotureAsync(language, selectedItems);
        }

        /// <summary>
        /// type 1 = customer, 2 = supplier, 3 = carrier. Every item is saved, and a chat entry is
        /// added only for items whose side was closed.
        /// </summary>
        public static async Task<List<long>> ClotureAsync(int type, IEnumerable<Vue_Reclamation_List> selectedItems)
        {
            // Collects the Identifiant of each saved item in input order, so an empty
            // selectedItems yields an empty list.
            List<long> toReturn = new List<long>();
            string message_chat = string.Empty;
            foreach (var item in selectedItems)
            {
                // Reset for each item so that a closing message from the previous item is not
                // written to this item's chat.
                message_chat = string.Empty;
                if (type == 1)
                {
                    // test starts true, and any failed check shows a message box and clears it,
                    // which leaves this side open.
                    var test = true;
                    // When Demande_Avoir_Client has no value, closing is refused only if a Client
                    // is set. With Client null, the side closes without further checks.
                    if (!item.Demande_Avoir_Client.HasValue)
                    {
                        if (item.Client != null)
                        {
                            MessageBoxService.Current.ShowMessageBoxInformation("Impossible de clore coté client car je ne sais pas si il necessite un avoir ou pas", true);
                            test = false;
                        }
                       
                    }
                     if (item.Demande_Avoir_Client == true)
                    {
                        // Needs at least one avoir from GetAvoir_ClientAsync whose Client matches
                        // the complaint's Client. When Demande_Avoir_Client is false, this check
                        // is skipped.
                        if ((await DataAccessService.Current.ReclamationDataStore.GetAvoir_ClientAsync(item)).Where(ac => ac.Client == item.Client).Any() == false)
                        {
                            MessageBoxService.Current.ShowMessageBoxInformation("Impossible de clore car un avoir client est toujours en attente", true);
                            test = false;
                        }
                    }

                    if (test)
                    {
                        item.Clos_Client = true;
                        message_chat = "Cloture Client";
                    }
                }

                if (type == 2)
                {
                    var test = true;
                    if (!item.Demande_Avoir_Fournisseur.HasValue)
                    {
                        if (item.Fournisseur != null)
                        {
                            MessageBoxService.Current.ShowMessageBoxInformation("Impossible de clore coté fournisseur car je ne sais pas si il necessite un avoir ou pas", true);
                            test = false;
                        }
                    }
                    if (item.Demande_Avoir_Fournisseur == true)
                    {
                        // Unlike the customer side, any supplier avoir returned is enough, with no
                        // match on Fournisseur.
                        if ((await DataAccessService.Current.ReclamationDataStore.GetAvoir_FournisseurAsync(item)).Any() == false)
                        {
                            MessageBoxService.Current.ShowMessageBoxInformation("Impossible de clore car un avoir fournisseur est toujours en attente", true);
                            test = false;
                        }
                    }

                    if (test)
                    {
                        item.Clos_Fournisseur = true;
                        message_chat = "Cloture Fournisseur";
                    }
                }

                if (type == 3)
                {
                    var test = true;
                    // The carrier side is gated by Demande_Facturation and Transporteur instead of
                    // an avoir flag.
                    if (!item.Demande_Facturation.HasValue)
                    {
                        if (item.Transporteur != null)
                        {
                            MessageBoxService.Current.ShowMessageBoxInformation("Impossible de clore coté Transporteur car je ne sais pas si il necessite un avoir ou pas", true);
                            test = false;
                        }
                    }
                    if (item.Demande_Facturation == true)
                    {
                        // An invoice counts only when its Fournisseur equals the complaint's
                        // Transporteur.
                        if ((await DataAccessService.Current.ReclamationDataStore.GetFacture_FournisseurAsync(item)).Where(ac => ac.Fournisseur == item.Transporteur).Any() == false)
                        {
                            MessageBoxService.Current.ShowMessageBoxInformation("Impossible de clore car une facture au Transporteur est toujours en attente", true);
                            test = false;
                        }
                    }

                    if (test)
                    {
                        item.Clos_Transporteur = true;
                        message_chat = "Cloture Transporteur";
                    }
                }


                // Clos becomes true only when all three side flags are true, e.g. closing the
                // carrier side on a row already closed for customer and supplier. It is never set
                // back to false here.
                if (item.Clos_Client == true)
                {
                    if (item.Clos_Fournisseur == true)
                    {
                        if (item.Clos_Transporteur == true)
                        {
                            item.Clos = true;
                        }
                    }
                }

                // Runs even when the requested side was refused, so any Clos change is persisted
                // and the id is still returned.
                await DataAccessService.Current.ReclamationDataStore.UpdateEntityAsync(item);
                toReturn.Add(item.Identifiant);
                // The callback sets chat.Reclamation to the id it receives, which ties the
                // automatic message to this complaint. It runs after the update has been saved.
                if (!string.IsNullOrEmpty(message_chat))
                {
                    await ChatGenerator.GenerateAndInsertChatAutomatic(
                        message_chat,
                        item.Identifiant,
                        (chat, id) =>
                        {
                            chat.Reclamation = id;
                        }, false);
                }
            }




            return toReturn;
        }
    }
}
