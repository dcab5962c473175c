/*
 * Lists incoming EDI customer orders and lets the user turn one into a customer order, refuse
 * orders, or view an order's file content and lines. Each action has a static overload taking the
 * rows, so it can run without this page, and a protected instance wrapper that passes the page's
 * selection, toggles IsLoading and then refreshes every row whose identifier comes back.
 * Generation uses the row's Etat as a lock: null means free, false means in progress, and true is
 * treated as already processed. Generation sets Etat to false before its checks and puts it back
 * to null on every return after that point. It builds the order lines by matching each EDI line's
 * EAN to an article and then to a sales contract detail, before opening the customer order editor.
 */
using FontAwesome.WPF;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Extensions;
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes
{
    /// <summary>
    /// CRUD page over the EDI order view rows. The Add, Edit and Delete rights are taken from the
    /// import, processing and refusal keys, and Edit is routed to BaseEditAsync, which generates an
    /// order.
    /// </summary>
    public class Commandes_Client_EDIPageViewModel : CrudPageViewModel<Vue_Commande_Client_EDI_List>
    {
        #region Member - Override
        /// <inheritdoc />
        public override Func<Vue_Commande_Client_EDI_List, long> FuncToGetIdentifier() => x => x.Identifiant;

        /// <inheritdoc />
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.Commande_Client_EDIDataStore.GetViewItemAsync(x);

        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Commande_Client_EDI_Import;

        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Commande_Client_EDI_Traitement;

        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Commande_Client_EDI_Refus;
        #endregion

        #region DO - Constructor
        /// <summary>
        /// EndConstructor is called last, once the base has been given the list title resource key.
        /// </summary>
        public Commandes_Client_EDIPageViewModel() : base(ResourceKeys.Commande_Client_EDIs_ListTitle)
        {
            EndConstructor();
        }
        #endregion

        #region Method - Override
        /// <summary>
        /// Registers three legend entries with their brushes; the method has no awaits, so it runs
        /// synchronously.
        /// </summary>
        public override async void SetLegende()
        {
            AddLegende("Refusée", Brushes.Tomato);
            AddLegende("En cours de Génération", Brushes.Orange);
            AddLegende("Générée", Brushes.LightGreen);
        }

        /// <summary>
        /// The generation is marshalled to the UI thread because it opens message boxes and
        /// dialogs. An exception is reported to the user and a row left in progress (Etat false)
        /// is reset to the unprocessed state.
        /// </summary>
        protected override async Task BaseEditAsync()
        {
            // IsLoading is cleared in the finally block, so it is reset whether generation
            // succeeds or throws.
            IsLoading = true;

            try
            {
                await DispatcherService.Current.RunOnUIAsync(() => GenererCommandeClientAsync());
            }
            catch (Exception ex)
            {
                MessageBoxService.Current.ShowMessageBoxInformation(ex.Message);
                if (SelectedItem != null)
                {
                    // The row is read again from the store so that the Etat test uses the stored
                    // state rather than the list's copy; only a row still at false (in progress)
                    // is released.
                    var commandeedi = await DataAccessService.Current.Commande_Client_EDIDataStore.GetViewItemAsync(SelectedItem.Identifiant) as Vue_Commande_Client_EDI_List;
                    if (commandeedi != null && commandeedi.Etat == false)
                    {
                        commandeedi.Etat = null;
                        await DataAccessService.Current.Commande_Client_EDIDataStore.UpdateEntityAsync(commandeedi);
                    }
                }
            }
            finally
            {
                IsLoading = false;
            }
        }
        #endregion

        #region Method - Override
        /// <inheritdoc />
        protected override async Task<IEnumerable<Vue_Commande_Client_EDI_List>> GetAllItemsAsync(CancellationToken cts = default(CancellationToken)) => await DataAccessService.Current.Commande_Client_EDIDataStore.GetViewItemsAsync();

        /// <inheritdoc />
        protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            // Each tuple holds the label, the icon, the handler and a flag passed to
            // GenerateActionSupplementaire; each handler ignores its argument and works on the
            // page selection.
            var toReturn = new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>();

            toReturn.Add(GenerateActionSupplementaire("Générer Commande", FontAwesomeIcon.Amazon, async x => await GenererCommandeClientAsync(), true));

            toReturn.Add(GenerateActionSupplementaire("Refuser Commande", FontAwesomeIcon.CircleOutlineNotch, async x => await RefuserCommandeClientAsync(), true));
            toReturn.Add(GenerateActionSupplementaire("Voir le contenu de la commande", FontAwesomeIcon.Shower, async x => await ShowCommandeClientDetailsAsync(), true));

            // The action that shows the raw import file is added only when the user holds the EDI
            // file display feature right.
            if (SecurityService.Current.GetSecurity(SecurityKeys.Fonctionnalite_Fichier_Commande_EDI_Affichage))
                toReturn.Add(GenerateActionSupplementaire("Voir le fichier de la commande", FontAwesomeIcon.Shower, async x => await ShowCommandeClientAsync(), true));

            return toReturn;
        }

        #region Method - Public Commande
        /// <summary>
        /// A null row becomes an empty list rather than null before delegating. The result list is
        /// discarded, so callers of this overload get no identifiers to refresh.
        /// </summary>
        public static async Task GenererCommandeClientAsync(Vue_Commande_Client_EDI_List selectedItem)
        {
            var selectedItems = new List<Vue_Commande_Client_EDI_List>();

            if (selectedItem != null)
                selectedItems.Add(selectedItem);

            await GenererCommandeClientAsync(selectedItems);
        }

        /// <summary>
        /// Generation d'une commande Client à partir d'une commande EDI
        /// </summary>
        /// <param name="selectedItems"></param>
        /// <returns></returns>
        public static async Task<List<long>> GenererCommandeClientAsync(IEnumerable<Vue_Commande_Client_EDI_List>? selectedItems)
        {
            var toReturn = new List<long>();

            if (selectedItems != null)
            {
                // Only a single order can be generated at a time; a selection of two or more stops
                // here before anything is written.
                if (selectedItems.Count() > 1)
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Merci de sélectionner une seule commande.");
                    return toReturn;
                }

                toReturn.Add((selectedItems.FirstOrDefault() as Commande_Client_EDI).Identifiant);
                // The order is read again from the store so that Refusee and Etat reflect the
                // stored row rather than a possibly stale list item.
                var commandeedi = await DataAccessService.Current.Commande_Client_EDIDataStore.GetViewItemAsync(selectedItems.FirstOrDefault().Identifiant) as Vue_Commande_Client_EDI_List;

                if (commandeedi.Refusee)
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Cette commande a déjà été refusée.");
                    return toReturn;
                }

                // Etat true means already processed and Etat false means another generation holds
                // it; both stop without touching the row.
                if (commandeedi.Etat == true)
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Cette commande a déjà été traitée, veuillez rafraichir le listing.");
                    return toReturn;
                }

                if (commandeedi.Etat == false)
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Cette commande est en cours de traitement, veuillez rafraichir le listing.");
                    return toReturn;
                }

                // Etat is saved as false before the remaining checks, which marks the order as in
                // progress. Each return below sets it back to null and saves again, so the order
                // can be retried.
                commandeedi.Etat = false;
                await DataAccessService.Current.Commande_Client_EDIDataStore.UpdateEntityAsync(commandeedi);

                // An empty delivery country code is looked up as "FR". A code with no matching
                // country aborts, and the message shows the code from the order.
                if (await DataAccessService.Current.PaysDataStore.GetWithCodeISO2Async(commandeedi.Pays_Livraison == "" ? "FR" : commandeedi.Pays_Livraison) == null)
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Le pays de livraison renseigné dans la commande ne correspond à aucun pays dans la BDD (" + commandeedi.Pays_Livraison + ").");

                    commandeedi.Etat = null;
                    await DataAccessService.Current.Commande_Client_EDIDataStore.UpdateEntityAsync(commandeedi);
                    return toReturn;
                }

                // Only the date is compared with DateTime.Today, so a delivery date of today is
                // accepted and any earlier date is rejected.
                if (commandeedi.Date_Livraison != null && commandeedi.Date_Livraison.Value < DateTime.Today)
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("La date de livaison de la commande ne peut pas être inferieure à aujourd'hui.");

                    commandeedi.Etat = null;
                    await DataAccessService.Current.Commande_Client_EDIDataStore.UpdateEntityAsync(commandeedi);
                    return toReturn;
                }

                // Customers are found by the order's GLN.
                var listclient = await DataAccessService.Current.ClientDataStore.GetWithGLN(commandeedi.GLN);

                var client = new Vue_Client_List();
                // When several customers share that GLN, the delivery-point GLN is added to the
                // search to choose one. Otherwise the single match is used, or null when none
                // match, which leads to the unknown GLN branch.
                if (listclient.Count() > 1)
                {
                    var clientavecdplivraison = await DataAccessService.Current.ClientDataStore.GetWithGLNAndGLN_Livraison(commandeedi.GLN, commandeedi.GLN_DP_Destinataire);
                    client = clientavecdplivraison;
                }
                else
                {
                    client = listclient.FirstOrDefault();
                }


                if (client != null)
                {
                    // All articles are loaded once and searched in memory for each EDI line below.
                    var articlesbdd = await DataAccessService.Current.ArticleDataStore.GetViewItemsAsync();

                    var detailscontrats = new BindingList<Vue_Detail_Contrat_Vente_List_Light>();

                    // Set when the user agrees to reuse a chosen contract for later lines; it
                    // enables the automatic contract pick further down.
                    var allsamecontrat = false;

                    // Sales contracts are fetched for the delivery date, or for the current time
                    // when the order has none.
                    await (await DataAccessService.Current.ClientDataStore.GetContrat_VentesLightAsync(client.Identifiant, commandeedi.Date_Livraison != null ? commandeedi.Date_Livraison.Value : DateTime.Now))
                        .Where(x => x.MappedInformation_Valide == true && x.MappedInformation_No_Commande == false)
                        // Filtre les contraintes idclient obligatoire lorsque le contrat de vente demande un dépot dans
                        // un entrepot géré par TIERCE_ENTREPOT.idclient , et l'info n'est pas identifié dans le client
                        .Where(x => (client.Secteur == 2 && client.Identifiant != 320 && client.Identifiant != 1035) && x.Client == null || x.Client != null)
                        .Where(x =>
                        {
                            if (commandeedi.Date_Livraison == null) return true;
                            // With a delivery date, a contract must have started on or before it,
                            // and its end date plus one day must be after it. A contract ending on
                            // day D therefore still matches a delivery at any hour of day D, while
                            // a contract with no start date is excluded.
                            return x.Date_Debut != null && x.Date_Debut <= commandeedi.Date_Livraison && (x.Date_Fin == null || x.Date_Fin.Value.AddDays(1) > commandeedi.Date_Livraison);
                        })
                        .ForEachAsync(async x =>
                        {
                            // Only non-archived details of the contract's latest version are
                            // considered.
                            var detaicontrattemp = await DataAccessService.Current.Contrat_VenteDataStore.GetDetails_Contrat_VenteOfLastVersionLightAsync(x?.Identifiant ?? 0);
                            foreach (var d in detaicontrattemp.Where(z => !z.Archive))
                            {
                                // A detail with no initial reserved quantity (null or 0) is always
                                // kept. Otherwise its full view item is loaded, and the detail is
                                // kept only while some reserved quantity remains.
                                if ((d.Qte_Initiale_Resa ?? 0) == 0)
                                {
                                    detailscontrats.TryToAdd(d);
                                    continue;
                                }

                                var detaitmp = await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetViewItemAsync(d.Identifiant);

                                if ((detaitmp?.Qte_Restante_Resa ?? 0) > 0)
                                    detailscontrats.TryToAdd(d);
                            }
                        }, false);

                    var listmessages = new List<string>();

                    var listcontenucommande = new List<Tuple<Vue_Detail_Commande_Client_EDI_List, Vue_Detail_Contrat_Vente_List_Light>>();
                    // The EDI lines are read by order identifier and processed in order. The
                    // contract picked for earlier lines influences later picks.
                    var detailitems = await DataAccessService.Current.Commande_Client_EDIDataStore.GetDetailsAsync(commandeedi.Identifiant);

                    foreach (var item in detailitems.ToList())
                    {
                        string CodeEAN = item.EAN;
                        // When an EAN matches no article, the customer's article mapping is
                        // searched by the customer's own article code, and its GTIN replaces the
                        // EAN. The mapping is fetched again for each such line.
                        if (!articlesbdd.Any(arti => arti.Code_EAN13 == CodeEAN))
                        {
                            var info = (await DataAccessService.Current.Client_ArticleDataStore.GetItemsOfClientAsync(client.Identifiant)).FirstOrDefault(cc => cc.Code_Article_Client == item.Code_Client);
                            if (info != null)
                                CodeEAN = info?.GTIN;
                        }

                        // An EAN shared by two or more articles is ambiguous, and it aborts the
                        // whole generation rather than just the line.
                        if (articlesbdd.Count(arti => arti.Code_EAN13 == CodeEAN) > 1)
                        {
                            MessageBoxService.Current.ShowMessageBoxInformation($"Plusieurs articles partage le meme EAN ({CodeEAN}), Impossible de passer la commande tant que ce conflit n'est pas résolu par le service qualité.");
                            commandeedi.Etat = null;
                            await DataAccessService.Current.Commande_Client_EDIDataStore.UpdateEntityAsync(commandeedi);
                            return toReturn;
                        }

                        if (articlesbdd.Any(arti => arti.Code_EAN13 == CodeEAN))
                        {
                            var article = articlesbdd.FirstOrDefault(arti => arti.Code_EAN13 == CodeEAN);
                            // The candidate contract details are those whose article code equals
                            // the matched article's code.
                            var ldetailvente = detailscontrats.Where(d => d.Code_Article == article.Code_Article).ToList();

                            if (ldetailvente != null)
                            {
                                if (ldetailvente.Any())
                                {
                                    if (ldetailvente.Count() > 1)
                                    {
                                        // Il y a au moins deux contrats possibles
                                        var listidcontrat = listcontenucommande.Select(lcc => lcc.Item2.Contrat_Vente);
                                        // On prend celui où il y a le max de contrat possible
                                        Vue_Detail_Contrat_Vente_List_Light contracttoapply = null;
                                        // The automatic pick applies only after the user accepted
                                        // reuse and at least one candidate's contract was already
                                        // used. Candidates are ranked by how many earlier lines
                                        // used their contract. For example, if earlier picks were
                                        // A, A, B and the candidates sit on A and B, A wins with
                                        // 2.
                                        if (ldetailvente.Any(dcd => listidcontrat.Contains(dcd.Contrat_Vente)) && allsamecontrat)
                                        {
                                            contracttoapply = ldetailvente.OrderByDescending(dcd => listidcontrat.Where(lid => lid.Value == dcd.Contrat_Vente).Count()).FirstOrDefault(dcd => listidcontrat.Contains(dcd.Contrat_Vente));
                                        }
                                        else
                                        {
                                            // Otherwise the user picks a detail in the import
                                            // dialog. The first selected entry is used, and the
                                            // user is then asked whether to reuse it for later
                                            // lines.
                                            var choicecontrat = Window_Displayer_Service.Current.Get<Import_Commande_Client_EDIViewModel>(Window_Displayer_Service_Keys.Import_Commande_Client_EDIView, ldetailvente);

                                            if (choicecontrat.Result)
                                            {
                                                contracttoapply = choicecontrat.List.FirstOrDefault(x => x.Selected).Item;

                                                // On Applique le contrat à tous les autres si possible
                                                allsamecontrat = MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Voulez vous appliquer ce contrat à toutes les autres lignes de commande si possible?");
                                            }
                                            else
                                            {
                                                // Cancelling the choice aborts the whole generation,
                                                // and the row goes back to free.
                                                MessageBoxService.Current.ShowMessageBoxInformation("Le choix des details de contrat n'a pas été réalisé, la génération de la commande EDI est donc annulée.");
                                                commandeedi.Etat = null;
                                                await DataAccessService.Current.Commande_Client_EDIDataStore.UpdateEntityAsync(commandeedi);
                                                return toReturn;
                                            }
                                        }
                                        listcontenucommande.Add(new Tuple<Vue_Detail_Commande_Client_EDI_List, Vue_Detail_Contrat_Vente_List_Light>(item, contracttoapply));
                                    }
                                    else
                                    {
                                        // A single candidate is used without asking.
                                        listcontenucommande.Add(new Tuple<Vue_Detail_Commande_Client_EDI_List, Vue_Detail_Contrat_Vente_List_Light>(item, ldetailvente.FirstOrDefault()));
                                    }
                                }
                                else
                                {
                                    // A line whose article has no contract detail is not aborted.
                                    // Its message is collected and the line is left out of the
                                    // order contents.
                                    listmessages.Add($"Le code EAN {CodeEAN} ne correspond à aucun detail de contrat enregistré. Impossible de générer la commande. (Quantité : {item.Quantite} UVC)");
                                }
                            }
                            else
                            {
                                listmessages.Add($"Le code EAN {CodeEAN} ne correspond à aucun detail de contrat enregistré. Impossible de générer la commande. (Quantité : {item.Quantite} UVC)");
                            }
                        }
                        else
                        {
                            // An EAN matching no article, even after the customer mapping, aborts
                            // the whole generation.
                            MessageBoxService.Current.ShowMessageBoxInformation($"Le code EAN {CodeEAN} ne correspond à aucun article enregistré. Impossible de générer la commande.");
                            commandeedi.Etat = null;
                            await DataAccessService.Current.Commande_Client_EDIDataStore.UpdateEntityAsync(commandeedi);
                            return toReturn;
                        }

                    }

                    if (listmessages.Any())
                    {
                        // Messages are joined with a newline placed only between entries. For
                        // example, two messages give "m1" + newline + "m2".
                        var stringmessage = string.Empty;
                        foreach (var m in listmessages)
                            stringmessage += (stringmessage != string.Empty ? Environment.NewLine : string.Empty) + m;

                        // The user may still continue without the unmatched lines. Declining frees
                        // the row and stops.
                        if (!MessageBoxService.Current.ShowMessageBoxAndWaitReponse(stringmessage + Environment.NewLine + "Souhaitez-vous quand même passer la commande ?"))
                        {
                            commandeedi.Etat = null;
                            await DataAccessService.Current.Commande_Client_EDIDataStore.UpdateEntityAsync(commandeedi);
                            return toReturn;
                        }
                    }

                    // The editor is built from the EDI order and the list of EDI line and contract
                    // detail pairs. The first two constructor arguments are passed as null.
                    var newcc = new Commande_ClientEditItemViewModel(null, null, new Tuple<Vue_Commande_Client_EDI_List, List<Tuple<Vue_Detail_Commande_Client_EDI_List, Vue_Detail_Contrat_Vente_List_Light>>>(commandeedi, listcontenucommande));

                    // The lock is released before navigating, so the EDI row returns to the free
                    // state while the new customer order is open in the editor.
                    commandeedi.Etat = null;
                    await DataAccessService.Current.Commande_Client_EDIDataStore.UpdateEntityAsync(commandeedi);
                    await new LazyViewModel<Commande_ClientEditItemViewModel>(() => newcc).AutoNavigateAsync();

                    return toReturn;
                }
                else
                {
                    // No customer was found for the GLN, or none for the GLN and delivery-point
                    // pair, so the row is freed and generation stops.
                    MessageBoxService.Current.ShowMessageBoxInformation($"Le GLN {commandeedi.GLN} ne correspond à aucun client enregistré. Impossible de générer la commande.");
                    commandeedi.Etat = null;
                    await DataAccessService.Current.Commande_Client_EDIDataStore.UpdateEntityAsync(commandeedi);
                    return toReturn;
                }
            }
            else
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Merci de sélectionner une commande.");
            }

            return toReturn;
        }

        protected async Task GenererCommandeClientAsync()
        {
            // This wrapper has no try block, so an exception thrown by generation leaves IsLoading
            // true and skips the refresh. BaseEditAsync adds that handling for the Edit path.
            IsLoading = true;

            var resultat = await GenererCommandeClientAsync(SelectedItems);

            IsLoading = false;

            // Each identifier returned, including that of an aborted order, is refreshed in the
            // list so that its Etat and Refusee values show.
            await resultat?.ForEachAsync(async x => await RefreshList_UpdateItem(x));
        }
        #endregion

        #region Method - Public Refus
        public static async Task RefuserCommandeClientAsync(Vue_Commande_Client_EDI_List selectedItem)
        {
            var selectedItems = new List<Vue_Commande_Client_EDI_List>();

            if (selectedItem != null)
                selectedItems.Add(selectedItem);

            await RefuserCommandeClientAsync(selectedItems);
        }

        /// <summary>
        /// Confirmation wording adapts to the count: for example, three rows read "ces commandes?"
        /// and one row reads "cette commande?". Each row is then marked refused and saved one by
        /// one, and its identifier is returned for refresh. Declining returns an empty list.
        /// </summary>
        public static async Task<List<long>> RefuserCommandeClientAsync(IEnumerable<Vue_Commande_Client_EDI_List>? selectedItems)
        {
            var toReturn = new List<long>();

            if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse($"Etes vous sûr de voulair refuser {(selectedItems.Count() > 1 ? "ces" : "cette")} commande{(selectedItems.Count() > 1 ? "s" : String.Empty)}?"))
            {
                foreach (var item in selectedItems)
                {
                    // The flag is set on the passed view row itself and then saved, so the list
                    // item already shows it before the refresh.
                    item.Refusee = true;

                    await DataAccessService.Current.Commande_Client_EDIDataStore.UpdateEntityAsync(item);

                    toReturn.Add(item.Identifiant);
                }
            }

            return toReturn;
        }

        protected async Task RefuserCommandeClientAsync()
        {
            IsLoading = true;

            var resultat = await RefuserCommandeClientAsync(SelectedItems);

            IsLoading = false;

            await resultat?.ForEachAsync(async x => await RefreshList_UpdateItem(x));
        }

        #endregion

        #region Method - Public Affichage
        public static async Task ShowCommandeClientAsync(Vue_Commande_Client_EDI_List selectedItem)
        {
            var selectedItems = new List<Vue_Commande_Client_EDI_List>();

            if (selectedItem != null)
                selectedItems.Add(selectedItem);

            await ShowCommandeClientAsync(selectedItems);
        }

        /// <summary>
        /// Shows one message box per row with its imported file content. It always returns an empty
        /// list, so the wrapper refreshes nothing.
        /// </summary>
        public static async Task<List<long>> ShowCommandeClientAsync(IEnumerable<Vue_Commande_Client_EDI_List>? selectedItems)
        {
            var toReturn = new List<long>();

            foreach (var item in selectedItems)
            {
                MessageBoxService.Current.ShowMessageBoxInformation(item.ContenuFichierImport);
            }

            return toReturn;
        }

        protected async Task ShowCommandeClientAsync()
        {
            IsLoading = true;

            var resultat = await ShowCommandeClientAsync(SelectedItems);

            IsLoading = false;

            await resultat?.ForEachAsync(async x => await RefreshList_UpdateItem(x));
        }
        #endregion

        protected async Task ShowCommandeClientDetailsAsync()
        {
            // Builds a single message listing each EDI line's EAN and quantity, one line each.
            // With no selection, identifier 0 is used, which gives whatever that lookup returns.
            string message = "Voici le contenu de la commande : " + Environment.NewLine;
            // The details are read from the EDI order store using the EDI row's identifier. With
            // no selection, the identifier 0 is passed.
            var detailitems = await DataAccessService.Current.Commande_Client_EDIDataStore.GetDetailsAsync(SelectedItem?.Identifiant ?? 0);
            // Each detail adds " - Code : <EAN> Quantité : <qty> UVC" followed by a newline, so
            // the message ends with a trailing newline.
            foreach (var detail in detailitems)
            {
                message += $" - Code : {detail.EAN} Quantité : {detail.Quantite} UVC{Environment.NewLine}";

            }

            MessageBoxService.Current.ShowMessageBoxInformation(message);

        }
        #endregion
    }
}
