/*
 * Drives the analysis bulletin list page. It loads the list and single items through the bulletin
 * data store, builds lazy edit view models for add, duplicate and edit, deletes rows by
 * identifier, and ties each of those actions to a security key. A right-click action drafts a
 * client email for the selected bulletins. The static overloads look up each bulletin's order and
 * client, refuse a selection spanning several clients, and open a new mail. They then mark each
 * bulletin sent, save it, add an automatic chat entry and return the ids, which the instance
 * overload uses to refresh those rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using FontAwesome.WPF;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.Strings.Enums;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Qualite
{
    public class Bulletins_AnalysePageViewModel : CrudPageViewModel<Vue_Bulletin_Analyse_List>
    {
        /// <summary>
        /// The base page uses this key to match list rows with the items it fetches and refreshes.
        /// </summary>
        public override Func<Vue_Bulletin_Analyse_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }

        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            return async (x) =>
            {
                return await App.Services.DataAccessService.Current.Bulletin_AnalyseDataStore.GetViewItemAsync(x);
            };
        }

        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Creer_Bulletin_Analyse;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Editer_Bulletin_Analyse;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Supprimer_Bulletin_Analyse;
        }

        /// <summary>
        /// EndConstructor runs only after the base has been given the page's resource key.
        /// </summary>
        public Bulletins_AnalysePageViewModel() : base(ResourceKeys.Bulletins_Analyse)
        {
            EndConstructor();
        }

        protected override async Task<IEnumerable<Vue_Bulletin_Analyse_List>> GetAllItemsAsync(System.Threading.CancellationToken cts)
        {
            return await App.Services.DataAccessService.Current.Bulletin_AnalyseDataStore.GetViewItemsAsync();
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Null tells the edit view model to start a new bulletin. The factory only runs when
            // the lazy wrapper first creates the view model.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
            {
                return new Bulletin_AnalyseEditItemViewModel(null);
            }));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Bulletin_Analyse_List item)
        {
            // The full item is fetched again by identifier, and a null row asks for id 0. Cloning
            // gives the duplicate its own copy, so edits do not touch the fetched item.
            var itemToDup = await App.Services.DataAccessService.Current.Bulletin_AnalyseDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            var itemDuplicate = Cloner.Clone<Vue_Bulletin_Analyse_List>(itemToDup);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
            {
                return new Bulletin_AnalyseEditItemViewModel(itemDuplicate);
            }));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Bulletin_Analyse_List item)
        {
            // Editing works on a freshly fetched copy rather than the list row.
            var itemToEdit = await App.Services.DataAccessService.Current.Bulletin_AnalyseDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
            {
                return new Bulletin_AnalyseEditItemViewModel(itemToEdit);
            }));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Bulletin_Analyse_List item)
        {
            // The store's nullable result is returned unchanged to the base page.
            var result = await App.Services.DataAccessService.Current.Bulletin_AnalyseDataStore.DeleteEntityAsync(item.Identifiant);
            return result;
        }

        protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            // The action ignores its argument and sends mail for the page's current SelectedItems.
            return new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>()
            {
                CrudPageViewModel<Vue_Bulletin_Analyse_List>.GenerateActionSupplementaire("Envoi BA", FontAwesomeIcon.Copy, async (x) => await CreateMailAsync(), true)
            };
        }

        /// <summary>
        /// A null bulletin gives an empty list, so no mail opens. The returned ids are discarded.
        /// </summary>
        public static async Task CreateMailAsync(Vue_Bulletin_Analyse_List selectedItem)
        {
            var items = new List<Vue_Bulletin_Analyse_List>();
            if (selectedItem != null)
            {
                items.Add(selectedItem);
            }
            await CreateMailAsync(items);
        }

        protected async Task CreateMailAsync()
        {
            // The loading flag covers only the mail and save work. The rows are refreshed one by
            // one after it is cleared.
            IsLoading = true;
            var ids = await CreateMailAsync(SelectedItems);
            IsLoading = false;

            await ids?.ForEachAsync(async (x) =>
            {
                await RefreshList_UpdateItem(x);
            });
        }

        public static async Task<List<long>> CreateMailAsync(IEnumerable<Vue_Bulletin_Analyse_List> selectedItems)
        {
            List<long> toReturn = new List<long>();

            // The first selected bulletin supplies the identifier and number used in the subject.
            // A null or empty selection returns an empty list and sends nothing.
            var selectedItem = selectedItems?.FirstOrDefault();
            if (selectedItem != null)
            {
                var msg = "Bonjour, <br />Vous trouverez ci - joint le bulletin d'analyse ";

                List<Tuple<Vue_Commande_Client_List, Vue_Client_List>> listCdes = new List<Tuple<Vue_Commande_Client_List, Vue_Client_List>>();
                foreach (var item in selectedItems)
                {
                    // Each lookup falls back to id 0 when the previous link is missing, so the
                    // tuple can hold a null order or client.
                    var itemDCC = await App.Services.DataAccessService.Current.Detail_Commande_ClientDataStore.GetViewItemAsync(item.Detail_Commande_Client ?? 0);
                    var itemCC = await App.Services.DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(itemDCC?.Commande_Client ?? 0);
                    var itemC = await App.Services.DataAccessService.Current.ClientDataStore.GetViewItemAsync(itemCC?.Client ?? 0);

                    listCdes.Add(new Tuple<Vue_Commande_Client_List, Vue_Client_List>(itemCC, itemC));
                }

                // Null client ids count as a distinct value. Bulletins for client 5 plus one with
                // no client give {5, null}, a count of 2, so the mail is refused and nothing is
                // marked sent.
                if(listCdes.Select((x) => x.Item2?.Identifiant).Distinct().Count() > 1)
                {
                    System.Windows.MessageBox.Show("La séléction multiple ne fonctionne que pour les bulletins d'un même client.");
                    return toReturn;
                }

                // The first client's bulletin email address becomes the recipient.
                var itemE = listCdes.Select((x) => x.Item2).FirstOrDefault();

                // The wording switches to plural once more than one distinct order id is present.
                msg += listCdes.Select((x) => x.Item1?.Identifiant).Distinct().Count() > 1 ? "des commandes " : "de la commande ";

                var cc = string.Empty;
                foreach(var item in listCdes.Select((x) => x.Item1).Where((x) => x != null))
                {
                    // A number already present anywhere in the message is skipped, so each order
                    // is listed once with its delivery date. An order with no delivery date is
                    // listed without a date.
                    msg += msg.Contains(item.Numero) ? string.Empty : "<br />" + item.Numero + " livrée le " + item.Date_Livraison?.ToString("dd/MM/yyyy");
                    // This builds the subject suffix. The first order adds " - Commande A", later
                    // ones add " // B", and repeats are skipped, so orders A, B, A give " -
                    // Commande A // B".
                    cc += cc.Contains("Commande") ? cc.Contains(item.Numero) ? string.Empty : " // " + item.Numero : " - Commande " + item.Numero ;
                }

                msg += "<br /><br />Bonne réception <br /><br />Cordialement";

                // The subject joins a tag built from the BA action and the first bulletin's
                // identifier, that bulletin's number, and the order suffix.
                OutlookManipulator.OpenNewMailAndTestOutlookInstalled(itemE?.Email_Bon_Analyse, SelvoFen.Helpers.ExchangeMail.MAIL_SUIVI, SuiviTags.GetTag(nameof(SuiviTagActionTypes.BA), selectedItem.Identifiant) + " " + selectedItem.Numero + cc, attachmentsPaths: null,
                     message: msg
                    );

                // Every selected bulletin is stamped as sent at the current time and saved. Each
                // also gets an automatic chat entry, whose setter links the chat to that
                // bulletin's identifier.
                foreach (var item in selectedItems)
                {
                    item.Envoye = true;
                    item.Date_Dernier_Envoi = DateTime.Now;
                    await App.Services.DataAccessService.Current.Bulletin_AnalyseDataStore.UpdateEntityAsync(item);

                    await ChatGenerator.GenerateAndInsertChatAutomatic("Envoi du bulletin au client", item.Identifiant,
                        (chat, x) =>
                        {
                            chat.Bulletin_Analyse = x;
                        });

                    // Only bulletins that were actually updated are returned for the page to
                    // refresh.
                    toReturn.Add(item.Identifiant);
                }

                return toReturn;
            }

            return toReturn;
        }
    }
}
