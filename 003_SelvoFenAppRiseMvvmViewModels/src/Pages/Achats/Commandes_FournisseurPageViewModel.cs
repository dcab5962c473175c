/*
 * Runs the supplier-order list page. It loads orders that are not cancelled from
 * Commande_FournisseurDataStore and supplies the CRUD hooks that CrudPageViewModel calls: add,
 * duplicate, edit and delete, plus the checks that can block a change or a deletion. It also
 * builds a right-click menu of order actions. Most actions come in pairs: a public static method
 * takes one or several Vue_Commande_Fournisseur_List items and works with the data stores and
 * dialog services, and a protected instance wrapper passes SelectedItem or SelectedItems, toggles
 * IsLoading and refreshes the rows whose identifiers come back. Successful saves are usually
 * followed by an automatic chat entry on the order, and receiving samples creates lots and pallets
 * with a generated SSCC number.
 */
using FontAwesome.WPF;
using SelvoFen.App.DataStores;
using SelvoFen.App.Enums;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using SelvoFen.Reports;
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Achats
{
    /// <summary>
    /// The type argument is the flat list view row; each CRUD hook receives one of these rows and
    /// reloads the full view item from the data store when it needs current data.
    /// </summary>
    public class Commandes_FournisseurPageViewModel : CrudPageViewModel<Vue_Commande_Fournisseur_List>
    {
        //prot-----------------------------------
        public override string FuncForGED_DocumentName(Vue_Commande_Fournisseur_List item)
        {
            // The order number is the name under which the document is filed; a null row gives a
            // null name instead of throwing.
            return item?.Numero;
        }

        /// <summary>
        /// Every generated document for this page goes into the same fixed folder name, whatever
        /// the row.
        /// </summary>
        public override string FuncForGED_DocumentFolder()
        {
            return "Commandes fournisseurs";
        }

        /// <summary>
        /// The base class uses this selector to match rows by their numeric Identifiant, for
        /// example when RefreshList_UpdateItem replaces a single row after an action.
        /// </summary>
        public override Func<Vue_Commande_Fournisseur_List, long> FuncToGetIdentifier() => (x) => x.Identifiant;
        /// <summary>
        /// Loads one order view item by identifier for the base class. The result is boxed to
        /// object because the base signature is shared by every list page.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async (x) => await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemAsync(x);

        //crud -----------------------------------
        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Commandes_Fournisseurs_Ajouter;
        /// <summary>
        /// Add, edit and delete each check a separate permission key; renaming is checked
        /// separately when the context menu is built.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Commandes_Fournisseurs_Modifier;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Commandes_Fournisseurs_Supprimer;

        /// <summary>
        /// The base receives the page title resource and the report used for this entity.
        /// EndConstructor runs only after the base constructor, so any setup it triggers sees a
        /// fully built base.
        /// </summary>
        public Commandes_FournisseurPageViewModel() : base(ResourceKeys.Commandes_Fournisseurs, Rapports.Commande_Fournisseur)
        {
            this.EndConstructor();
        }

        /// <summary>
        /// Each legend entry pairs a label with the row background colour. "Peru" marks the
        /// invoice-dispute state, which PossibiliteModificationAsync and ValiderFactureComptaAsync
        /// test through Background_Color.
        /// </summary>
        public override async void SetLegende()
        {
            AddLegende("Flottante Non Embarquée", Brushes.LightGray);
            AddLegende("Flottante", Brushes.Aqua);
            AddLegende("Receptionnée", Brushes.LightGreen);
            AddLegende("Facturée", Brushes.HotPink);
            AddLegende("Litige Facture", Brushes.Peru);
        }
        /// <summary>
        /// Fetches the whole view list, keeps only rows whose Annule flag is false, and strips the
        /// time of day from the three dates.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Commande_Fournisseur_List>> GetAllItemsAsync(CancellationToken cts)
        {
            // The Select is deferred, so the date truncation runs on the row objects each time the
            // returned sequence is enumerated, not when this method returns.
            return (await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemsAsync(false)).Where(x => x.Annule == false).Select(x =>
            {
                // .Date keeps the calendar day and resets the time to midnight, so a 14:30 order
                // date becomes 00:00 on the same day; a null date stays null through the ?.
                // operator.
                x.Date_Commande = x.Date_Commande?.Date;
                x.Date_Depart = x.Date_Depart?.Date;
                x.Date_Livraison = x.Date_Livraison?.Date;

                return x;
            });
        }

        /// <summary>
        /// A new order opens an edit view model built with null, which that view model treats as a
        /// blank order; the lazy wrapper defers construction until it is first needed.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Task.FromResult only adapts the ready wrapper to the async signature; nothing is
            // awaited here.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Commande_FournisseurEditItemViewModel(null)));
        }

        /// <summary>
        /// Builds an unsaved copy of an order. The header is reloaded from the store and cloned,
        /// its identity, state flags and dates are reset, and every detail line is cloned with its
        /// keys zeroed and appended to the new edit view model's detail list.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Commande_Fournisseur_List item)
        {
            // Cloning the freshly loaded view item, not the list row passed in, keeps the original
            // row and the cached item untouched by the resets below.
            var itemclone = (await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemAsync(item.Identifiant)).Clone();

            // Zeroing Commande and clearing Annule and Envoye makes the copy a new, active order
            // that has not been sent; the order date becomes now and the departure and delivery
            // dates must be entered again.
            itemclone.Commande = 0;
            itemclone.Annule = false;
            itemclone.Envoye = false;
            itemclone.Date_Commande = DateTime.Now;
            itemclone.Date_Depart = null;
            itemclone.Date_Livraison = null;

            // The edit view model loads its sub-objects asynchronously, so the addresses and
            // detail list below are only reachable after WaitUntilEndOfLoadingAsync completes.
            Commande_FournisseurEditItemViewModel contentAchatEditItemVM = new Commande_FournisseurEditItemViewModel(itemclone);
            await contentAchatEditItemVM.WaitUntilEndOfLoadingAsync();

            // On empeche la copie des adresses (elles sont obligatoires).
            contentAchatEditItemVM.Adresse_Facturation.Value.Identifiant.Value = 0;
            // With identifier 0 both addresses are saved as new records when the copy is saved,
            // instead of pointing at the source order's address rows.
            contentAchatEditItemVM.Adresse_Livraison.Value.Identifiant.Value = 0;

            // Details are read for the source row, not for the clone. The trailing false is passed
            // straight to ForEachAsync.
            await (await DataAccessService.Current.Commande_FournisseurDataStore.GetDetails_Commande_FournisseurAsync(item)).ForEachAsync(async (x) =>
            {
                // Detail, Base_Article, Identifiant and Commande_Fournisseur are zeroed so each
                // cloned line is inserted as a new line attached to the new order on save.
                Vue_Detail_Commande_Fournisseur_List detail_item_clone = x.Clone();
                detail_item_clone.Detail = 0;
                detail_item_clone.Base_Article = 0;
                detail_item_clone.Identifiant = 0;
                detail_item_clone.Commande_Fournisseur = 0;

                // The purchase contract and supplier come from the source line; the true flag is
                // passed to the detail view model as it stands.
                Detail_Commande_FournisseurItemViewModel toAdd = new Detail_Commande_FournisseurItemViewModel(detail_item_clone, x.Contrat_Achat, true, x.Fournisseur);

                // Each line finishes loading before it is added, so the list never holds a
                // half-initialised line.
                await toAdd.WaitUntilEndOfLoadingAsync(false);

                // If the detail list is null the line is simply not added and no error is raised.
                BindingList<Detail_Commande_FournisseurItemViewModel> list = contentAchatEditItemVM.Detail_Commande_Fournisseurs;
                list?.TryToAdd(toAdd);
            }, false);

            // The lazy factory returns the already built view model, so the copy is only persisted
            // when the user saves it from the edit page.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => contentAchatEditItemVM));
        }

        /// <summary>
        /// Editing reloads the order by identifier so the edit page works on current stored data
        /// rather than the possibly stale list row.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Commande_Fournisseur_List item)
        {
            // If the store returns null, the edit view model receives null, the same value
            // AddAsync passes for a blank order.
            Vue_Commande_Fournisseur_List itemUpdate = await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemAsync(item.Identifiant);

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Commande_FournisseurEditItemViewModel(itemUpdate)));
        }

        /// <summary>
        /// Deletes an order after an optional notice to the supplier. The notice is offered only
        /// when the order was already sent (Envoye true).
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Commande_Fournisseur_List item)
        {
            // For an unsent order, or a null row, the method skips straight to the delete call.
            if (item?.Envoye == true)
            {
                // The dialog returns a confirmation flag in Item1 and the typed reason in Item2;
                // the reason is passed to the supplier notice.
                var reponsemail = MessageBoxService.Current.ShowMessageBoxAndWaitForEntry_Text("Souhaitez vous prévenir le fournisseur de la suppression de cette commande?" + Environment.NewLine + "Merci de préciser la cause de la suppression pour le fournisseur.");
                if (reponsemail.Item1)
                {
                    // The notice uses SelectedItem rather than the item parameter. The delete
                    // below runs whether the user declined, the notice failed or it succeeded.
                    if (await DataAccessService.Current.Commande_FournisseurDataStore.WarningFournisseurDeleteAsync(SelectedItem.Identifiant, reponsemail.Item2))
                    {
                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Le client a bien été averti par mail de la suppression de la commande " + SelectedItem.Numero);
                    }
                }
            }
            // The store's delete result becomes the nullable bool the base class expects.
            return await DataAccessService.Current.Commande_FournisseurDataStore.DeleteEntityAsync(item.Identifiant);
        }

        /// <summary>
        /// Adds one count per kind of dependent record (containers, container contents, supplier
        /// invoice lines, supplier shipments, transport orders and their contents) to the
        /// dictionary supplied by the base class, which decides from these counts whether deletion
        /// is allowed.
        /// </summary>
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Commande_Fournisseur_List item)
        {
            // A null store result counts as 0, so a missing relation never blocks deletion. Add
            // throws if the key is already present in the dictionary passed in.
            listAssociations.Add("Conteneur(s)", (await DataAccessService.Current.Commande_FournisseurDataStore.GetConteneurAsync(item))?.Count() ?? 0);
            listAssociations.Add("Conteneur Contenu(s)", (await DataAccessService.Current.Commande_FournisseurDataStore.GetDetail_ConteneurAsync(item))?.Count() ?? 0);
            listAssociations.Add("Facture Fournisseur Contenu(s)", (await DataAccessService.Current.Commande_FournisseurDataStore.GetDetail_Facture_FournisseurAsync(item))?.Count() ?? 0);
            listAssociations.Add("Expedition Fournisseur(s)", (await DataAccessService.Current.Commande_FournisseurDataStore.GetExpedition_FournisseurAsync(item))?.Count() ?? 0);
            listAssociations.Add("Ordre de Transport Contenu(s)", (await DataAccessService.Current.Commande_FournisseurDataStore.GetOrdre_Transport_ContenusAsync(item))?.Count() ?? 0);
            listAssociations.Add("Expedition Fournisseur Contenu(s)", (await DataAccessService.Current.Commande_FournisseurDataStore.GetExpedition_Fournisseur_ContenusAsync(item))?.Count() ?? 0);

            // The same dictionary instance is returned, so any entries the caller put in before
            // the call are kept.
            return listAssociations;
        }
        /// <summary>
        /// Collects reasons that forbid editing and returns them with the unchanged association
        /// counts. Two rules apply: a fully received order with a positive total is locked for
        /// non-admins, and an invoiced order outside the dispute state is locked unless a line is
        /// still entirely uninvoiced or the user is in security group 1.
        /// </summary>
        protected override async Task<Tuple<Dictionary<string, int>, List<string>>> PossibiliteModificationAsync(Dictionary<string, int> listAssociations, List<string> listOtherReasons, Vue_Commande_Fournisseur_List item)
        {
            // The admin permission lifts only the reception lock; the invoicing lock below tests
            // the security group instead.
            bool isAdmin = SecurityService.Current.GetSecurity(SecurityKeys.Admin);
            // Reste_A_Receptionner below 1 counts as fully received; for example 0.5 left to
            // receive locks the order, while 1 or more keeps it editable.
            if (item.Reste_A_Receptionner < 1)
            {
                // An order whose total is 0 or negative stays editable even when fully received.
                if (item.Total > 0 && !isAdmin)
                {
                    listOtherReasons.Add("Modification impossible car cette commande a été réceptionnée entièrement.");
                }
            }
            // Details are fetched on every call, even when the invoicing test below does not need
            // them.
            var dets = await DataAccessService.Current.Commande_FournisseurDataStore.GetDetails_Commande_FournisseurAsync(item.Identifiant);

            // "Peru" is the invoice-dispute colour from the legend, so an order in dispute keeps
            // this lock off and can still be edited.
            if (item.MappedInformation_Facturee && item.Background_Color != "Peru")
            {
                // The lock applies when no line has Qte_Reste_A_Facturer equal to its Quantite.
                // Lines with 10 ordered and 0 left to invoice lock the order, while one line with
                // 10 ordered and 10 left keeps it editable.
                if (!dets.Any(det => det.Qte_Reste_A_Facturer == det.Quantite) && ShellViewModel.Current.ConnectedUser.Security_Group != 1)
                {
                    listOtherReasons.Add("Modification impossible car cette commande a été facturée.");
                }
            }

            // An empty listOtherReasons together with zero counts means the base class allows the
            // edit.
            return new Tuple<Dictionary<string, int>, List<string>>(listAssociations, listOtherReasons);
        }
        //Actions supplementaires
        protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            // Each entry pairs a menu label and icon with a lambda that calls the matching
            // instance wrapper; those wrappers read the current SelectedItem or SelectedItems when
            // clicked, not when the menu is built.
            List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> actions = new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>
            {
                //Envoi Mail Outlook
                GenerateActionSupplementaire("Envoi Outlook", FontAwesomeIcon.PaperPlaneOutline, async x => await CreateMailAsync()),

                //Envoyer un Mail au Fournisseur 
                GenerateActionSupplementaire("Envoyer par mail", FontAwesomeIcon.PaperPlane, async x => await SendAsync()),

                //Generer OT
                GenerateActionSupplementaire("Générer un OT", FontAwesomeIcon.Truck, async x => await GenererOTAsync()),

                //Relance fournisseur
                GenerateActionSupplementaire("Relance Fournisseur", FontAwesomeIcon.Dashcube, async x => await RelanceProductionAsync()),

                //Action pour gérer la confirmation de prod de la commande sans envoyer de mail, définition de l'adresse de chargement.
                GenerateActionSupplementaire("Valider en Prod", FontAwesomeIcon.CheckSquare, async x => await ValiderEnProdAsync()),

                //Gestion du retour de palettes fournisseur si besoin
                GenerateActionSupplementaire("Retour Palettes", FontAwesomeIcon.CheckSquare, async x => await RetourPalettesAsync()),

                //Gestion des réclamations fournisseur
                GenerateActionSupplementaire("Reclamation", FontAwesomeIcon.Qq, async x => await ReclamationAsync()),


                //Gestion retour admin compta sur facture
                GenerateActionSupplementaire("Valider en compta", FontAwesomeIcon.Qq, async x => await ValiderFactureComptaAsync()),


                //Gestion des conteneurs de la commande
                GenerateActionSupplementaire("Conteneur", FontAwesomeIcon.Ship, async x => await GestionConteneurAsync()),

                //Gestion du retard pour conteneur
                GenerateActionSupplementaire("Infos Réception", FontAwesomeIcon.History, async x => await RetardConteneurAsync()),

                //Gestion de la reception d'echantillon en masse
                GenerateActionSupplementaire("Réception Echantillon", FontAwesomeIcon.Dashcube, async x => await ReceptionnerAsync()),
            };

            // The FNP exclusion entry appears only for users whose Security_Group is 8.
            if (ShellViewModel.Current.ConnectedUser.Security_Group == 8)
            {
                //Exclusion des FNP
                actions.Add(GenerateActionSupplementaire("Exclure FNP", FontAwesomeIcon.CheckSquare, async x => await ExclureFNPAsync()));
            }
            //Changer de Numéro de Commande
            if (SecurityService.Current.GetSecurity(SecurityKeys.Commandes_Fournisseurs_Renommer))
            {
                // Renaming is offered only with the dedicated rename permission, in addition to
                // the edit permission checked by the base class.
                actions.Add(GenerateActionSupplementaire("Changer le numéro", FontAwesomeIcon.Truck, async x => await RenommerCommandeAsync())); ;
            }

            // The list is rebuilt on each call, so permission changes take effect the next time
            // the menu is generated.
            return actions;
        }
        //Commandes

        //envoi de mail des commandes
        public static async Task SendAsync(Vue_Commande_Fournisseur_List selectedItem)
        {
            // Wraps the single row in a one-item list so both entry points share the same send
            // logic; a null row becomes a list holding null, which the loop skips.
            await SendAsync(new List<Vue_Commande_Fournisseur_List>() { selectedItem });
        }
        /// <summary>
        /// Sends each selected order to its supplier after a report preview and a confirmation.
        /// Each failure case shows its own message and then moves on to the next order.
        /// </summary>
        public static async Task SendAsync(IEnumerable<Vue_Commande_Fournisseur_List> selectedItems)
        {
            // A null selection does nothing; an empty one finishes without any dialog.
            if (selectedItems != null)
            {
                // Orders are handled one after another through ForEachAsync_Securise, so the
                // preview and confirmation dialogs appear for one order at a time.
                await selectedItems.ForEachAsync_Securise(async selectedItem =>
                {
                    if (selectedItem != null)
                    {
                        // A missing supplier id is looked up as 0, which ends in the "no supplier"
                        // message when the store returns null.
                        var fournisseur = await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync(selectedItem?.Fournisseur ?? 0);
                        if (fournisseur != null)
                        {
                            // The supplier's Email_Commande_Achat is required; without it nothing
                            // is previewed or sent for that order.
                            if (!string.IsNullOrEmpty(fournisseur.Email_Commande_Achat))
                            {
                                // Shows the order report for the order before asking for
                                // confirmation.
                                await ReportingService.Current.ShowReportAsync(Rapports.Commande_Fournisseur, false, selectedItem.Identifiant);

                                // The not-topmost message box is used here, after the report is
                                // displayed. Answering no skips the send without any message.
                                if (await MessageBoxService.Current.ShowMessageBoxAndWaitReponseNotTopMostAsync("Souhaitez-vous rééllement envoyer la commande " + selectedItem.Numero + " au fournisseur " + fournisseur.Raison_Sociale + " ?"))
                                {
                                    // Sending is delegated to the data store, which reports only
                                    // success or failure; the outcome message is shown after each
                                    // send.
                                    if (!await DataAccessService.Current.Commande_FournisseurDataStore.SendCommandeAsync(selectedItem))
                                    {
                                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur dans l'envoi de votre commande, contactez votre administrateur.");
                                    }
                                    else
                                    {
                                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Votre commande a bien été envoyée.");
                                    }
                                }
                            }
                            else
                            {
                                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucun email pour l'envoi des commandes d'achat renseignée, veuillez aller renseigner une adresse au préalable.");
                            }
                        }
                        else
                        {
                            MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucun fournisseur à votre commande, envoi impossible.");
                        }
                    }
                });
            }
        }
        /// <summary>
        /// Sends the whole current selection, then reruns the page search with true so the rows
        /// reflect the changed send state.
        /// </summary>
        protected async Task SendAsync()
        {
            // With no selection nothing is sent and the list is not reloaded.
            if (SelectedItems != null)
            {
                await SendAsync(SelectedItems);
                // The search runs once after all orders are handled, not after each order.
                await SearchCommandAsync(true);
            }
        }

        // Generation d'OT a partir de commandes_Fournisseurs
        public static async Task GenererOTAsync(Vue_Commande_Fournisseur_List selectedItem)
        {
            // Single-row entry point; the created transport-order id list is discarded.
            await GenererOTAsync(new List<Vue_Commande_Fournisseur_List>() { selectedItem });
        }
        /// <summary>
        /// Creates one new transport order (OT) holding one content line per selected supplier
        /// order and opens it for editing. It returns the identifiers of the orders added, which
        /// may be a partial list if the operation stops while building the lines.
        /// </summary>
        public static async Task<List<long>> GenererOTAsync(IEnumerable<Vue_Commande_Fournisseur_List> selectedItems)
        {
            List<long> toReturn = new List<long>();

            // Orders are reloaded from the store so the OT check and the loading and delivery data
            // use current values; rows that no longer load are dropped silently.
            List<Vue_Commande_Fournisseur_List> commandes = new List<Vue_Commande_Fournisseur_List>();

            // A null row passes a null identifier to the store; only orders the store returns are
            // kept.
            foreach (var item in selectedItems)
            {
                // Each reload is awaited in turn, so three selected rows mean three sequential
                // store calls.
                var commande = await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemAsync(item?.Identifiant);
                if (commande != null)
                {
                    commandes.Add(commande);
                }
            }

            // Any order already linked to an OT (a non-empty MappedInformation_Ordre_Transport)
            // stops the whole operation before anything is created; a null value is treated as
            // empty.
            if (commandes.Any(x => (x.MappedInformation_Ordre_Transport ?? string.Empty) != string.Empty))
            {
                // The caller gets an empty list, since no line has been built yet.
                FlyoutService.Current.ShowFlyout("Humhum", "Bien essayé mais une des commandes selectionnées est déjà rattachée à un OT!");
                return toReturn;
            }
            // Ordre Transport vide
            Ordre_TransportEditItemViewModel newot = new Ordre_TransportEditItemViewModel(null);

            // alerte starts empty and is only shown further down if it is no longer empty.
            string alerte = string.Empty;

            // The OT edit view model loads asynchronously; its date and content collection are
            // only set after loading ends.
            await newot.WaitUntilEndOfLoadingAsync();

            // The new OT is dated today at midnight.
            newot.Date_Ordre_Transport.Value = DateTime.Today;

            // One content line per order. The loading side always comes from the supplier order,
            // while the delivery side depends on the order's depot.
            foreach (var item in commandes)
            {
                // Ordre transport content deja present
                var depot = await DataAccessService.Current.DepotDataStore.GetViewItemAsync(item.Depot ?? 0);

                // Loading dates, address, time window and tail-lift flag are copied from the
                // supplier order; Date_Livraison is set here and may be overwritten by the
                // customer order below.
                Entities_Lists.Vue_Ordre_Transport_Contenu_List baseToAdd = new Entities_Lists.Vue_Ordre_Transport_Contenu_List()
                {
                    Date_Chargement = item.Date_Depart,
                    Date_Livraison = item.Date_Livraison,
                    Fournisseur = item.Fournisseur,
                    Commande_Fournisseur = item.Identifiant,
                    Adresse_Chargement = item.Adresse_Chargement,
                    Chargement_Debut = item.Chargement_Debut,
                    Chargement_Fin = item.Chargement_Fin,
                    Chargement_Hayon = item.Hayon,
                };

                // A direct depot delivers straight to the customer, so the delivery data come from
                // the customer order whose number matches the supplier order; otherwise the
                // depot's address and opening hours are used. Without a depot no delivery data are set.
                if (depot?.Direct == true)
                {
                    // Loads the whole customer-order list and keeps the first order whose Numero
                    // equals the supplier order's MappedInformation_Commande_Client_Dynamique; if
                    // several match, only the first is used.
                    Entities_Lists.Vue_Commande_Client_List cde_Client = (await DataAccessService.Current.Commande_ClientDataStore.GetViewItemsAsync(false)).Where(el => el.Numero == item.MappedInformation_Commande_Client_Dynamique).FirstOrDefault();
                    // A missing customer order stops the operation before navigation, so the OT
                    // built so far is not shown, and the ids of orders already added are returned.
                    if (cde_Client == null)
                    {
                        MessageBoxService.Current.ShowMessageBoxInformation("Impossible de récupérer la commande client, opération annulée", true);
                        return toReturn;
                    }
                    // The customer order gives the delivery customer, address, date, tail-lift
                    // flag and time window; a null Hayon becomes false.
                    baseToAdd.Client = cde_Client?.Client;
                    baseToAdd.Commande_Client = cde_Client?.Identifiant;
                    baseToAdd.Adresse_Livraison = cde_Client?.Adresse_Livraison;
                    baseToAdd.Date_Livraison = cde_Client?.Date_Livraison;
                    baseToAdd.Livraison_Hayon = cde_Client?.Hayon ?? false;
                    baseToAdd.Livraison_Debut = cde_Client?.Livraison_Debut;
                    baseToAdd.Livraison_Fin = cde_Client?.Livraison_Fin;

                    //Si une seule commande client full palette en multi detail, cela génère un OT automatiquement en demi palette, decoche le demi palette
                    if (commandes.Count() == 1)
                    {
                        // Only reached when exactly one supplier order is selected; the customer
                        // order's detail lines are fetched to see whether there is a single line.
                        var details_commande = await DataAccessService.Current.Commande_ClientDataStore.GetDetails_Commande_ClientAsync(cde_Client?.Identifiant);
                        // With exactly one customer line, its sales contract line decides whether
                        // the OT is a half pallet.
                        if (details_commande.Count() == 1)
                        {
                            var detail_commande = details_commande.FirstOrDefault();

                            // A missing contract line gives null, and the comparison below is then
                            // false, so the flag is left unchanged.
                            double? devisepalette = (await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetViewItemAsync(detail_commande.Detail_Contrat_Vente))?.PCB_UVC_Demi_Palette;
                            {
                                // The flag is set when the half-pallet unit count covers the
                                // ordered quantity: with PCB_UVC_Demi_Palette 40 and Quantite 30
                                // it becomes true, with Quantite 50 it stays false.
                                if (devisepalette >= detail_commande.Quantite)
                                {
                                    newot.Demi_Palette.Value = true;
                                }
                            }
                        }
                    };
                }
                else if (depot != null)
                {
                    // For an ordinary depot, delivery goes to that depot's address within its
                    // opening hours, and Depot_Livraison records the depot.
                    baseToAdd.Depot_Livraison = depot.Identifiant;
                    baseToAdd.Adresse_Livraison = depot.Adresse;
                    baseToAdd.Livraison_Debut = depot.Ouverture_Debut;
                    baseToAdd.Livraison_Fin = depot.Ouverture_Fin;
                }

                // The content view model is built with a reference to the parent OT view model.
                Ordre_Transport_ContenuItemViewModel newotc = new Ordre_Transport_ContenuItemViewModel(baseToAdd, newot);

                // The line is added to the OT collection before its own loading is awaited.
                newot.Ordre_Transport_Contenus.Value.TryToAdd(newotc);
                // The false argument is passed through to WaitUntilEndOfLoadingAsync as it stands.
                await newotc.WaitUntilEndOfLoadingAsync(false);
                // LoadEverythingWhenImporting runs after the basic loading, completing the line
                // built from code rather than entered by hand.
                await newotc.LoadEverythingWhenImporting();
                // The supplier order's id is recorded only after its line has been fully added.
                toReturn.Add(item.Identifiant);
            }

            // Pallet counts are recalculated once, after all lines exist, so the total covers
            // every content line.
            await newot.RecalculNbPalettesAsync();

            if ((alerte ?? string.Empty) != string.Empty)
            {
                MessageBoxService.Current.ShowMessageBoxInformation(alerte, true);
            }

            // Navigation opens the unsaved OT; nothing is persisted until the user saves it there.
            await new LazyViewModel<Ordre_TransportEditItemViewModel>(() => newot).AutoNavigateAsync();

            // On success the list holds one id per order reloaded at the start.
            return toReturn;
        }
        /// <summary>
        /// Shows the loading state for the whole OT build. If the static method throws, IsLoading
        /// is not reset here.
        /// </summary>
        protected async Task GenererOTAsync()
        {
            // The returned id list is not used by this wrapper.
            IsLoading = true;
            await GenererOTAsync(SelectedItems);
            IsLoading = false;
        }

        // Gestion confirmation de production de la commande et definition adresse de chargement
        public static async Task<long?> ValiderEnProdAsync(Vue_Commande_Fournisseur_List selectedItem)
        {
            // A null row returns null at once without opening any window.
            if (selectedItem != null)
            {
                // The window is displayed through Window_Displayer_Service under its key and
                // returns its view model once closed; Result tells whether the user confirmed.
                ValiderEnProdViewModel returnOfWindow = Window_Displayer_Service.Current.Get<ValiderEnProdViewModel>(Window_Displayer_Service_Keys.ValiderEnProd, selectedItem);

                // A cancelled window leaves the order unchanged and returns null.
                if (returnOfWindow.Result)
                {
                    // Saisie confirmation de commande par le fournisseur
                    // Saisie Adresse de chargement

                    if (returnOfWindow.RenseignerAdresse)
                    {
                        // The address comes from the window's address view model and may be a new
                        // record (identifier 0) or an existing one.
                        Entities.Adresse adresse = await returnOfWindow.Adresse_Chargement.GetEntityToSaveAsync();

                        // Item1 is the success flag and Item2 the saved address identifier, which
                        // is then stored in Adresse_Chargement.
                        Tuple<bool, long> returnAdresseOperation = adresse.Identifiant == 0 ? await DataAccessService.Current.AdresseDataStore.AddEntityAsync(adresse) : await DataAccessService.Current.AdresseDataStore.UpdateEntityAsync(adresse);

                        // A failed address save aborts before the order is touched, so the
                        // confirmation is not recorded either.
                        if (!returnAdresseOperation.Item1)
                        {
                            FlyoutService.Current.ShowFlyout("Erreur", "Impossible de sauvegarder l'adresse, annulation de la validation, veuillez réessayer ulterieurement");
                            return null;
                        }
                        else
                        {
                            //Sauvegarde heures chargement 
                            selectedItem.Commentaire_Chargement = returnOfWindow.Commentaire_Chargement;
                            selectedItem.Hayon = returnOfWindow.Commande.Hayon;
                            selectedItem.Chargement_Debut = returnOfWindow.Commande.Chargement_Debut;
                            selectedItem.Chargement_Fin = returnOfWindow.Commande.Chargement_Fin;
                            selectedItem.Adresse_Chargement = returnAdresseOperation.Item2;
                        }
                    }

                    // The confirmation flag is set on every confirmed path, whether or not the
                    // address step ran.
                    selectedItem.Confirmation_Production = true;
                    // Item2 of the update result is the saved order identifier, used to attach the
                    // chat entry.
                    var operationreturn = await DataAccessService.Current.Commande_FournisseurDataStore.UpdateEntityAsync(selectedItem);
                    if (operationreturn.Item1)
                    {
                        FlyoutService.Current.ShowFlyout("OK", "Votre commande " + selectedItem.Numero + " a bien été confirmée en prodution.");

                        // The chat callback stores the order id on the generated chat record.
                        await ChatGenerator.GenerateAndInsertChatAutomatic("Confirmation en production", operationreturn.Item2, (chat, id) =>
                        {
                            chat.Commande = id;
                        });

                        // Returning the identifier makes the instance wrapper refresh that row.
                        return selectedItem.Identifiant;
                    }
                    else
                    {
                        FlyoutService.Current.ShowFlyout("Erreur", "La commande n'a pu être confirmée en production, veuillez réessayer ulterieurement");
                        return null;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Reloads the selected row from the store so the window works on a full, current view
        /// item, then refreshes the row if the static method returns its id.
        /// </summary>
        protected async Task ValiderEnProdAsync()
        {
            // With nothing selected, identifier 0 is looked up; the static method returns null if
            // the store returns null.
            long? retour = await ValiderEnProdAsync((await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemAsync(SelectedItem?.Identifiant ?? 0)));

            // null means cancelled or failed, and the list is left as is.
            if (retour != null)
            {
                await RefreshList_UpdateItem(retour);
            }
        }

        //Gestion du fnp des commandes fournisseurs
        public static async Task<long?> ExclureFNPAsync(Vue_Commande_Fournisseur_List selectedItem)
        {
            // A null row returns null without doing anything.
            if (selectedItem != null)
            {
                // NPFNP is flipped, so running the action again on the same order reverses the
                // previous change.
                selectedItem.NPFNP = !selectedItem.NPFNP;
                // The toggled row is saved directly; on failure the in-memory row keeps the
                // flipped value until the list is refreshed.
                var operationreturn = await DataAccessService.Current.Commande_FournisseurDataStore.UpdateEntityAsync(selectedItem);
                if (operationreturn.Item1)
                {
                    FlyoutService.Current.ShowFlyout("OK", "Votre commande " + selectedItem.Numero + " a bien été exclu des FNP.");

                    await ChatGenerator.GenerateAndInsertChatAutomatic("Exclusion FNP", operationreturn.Item2, (chat, id) =>
                    {
                        chat.Commande = id;
                    });
                    return selectedItem.Identifiant;
                }
                else
                {
                    FlyoutService.Current.ShowFlyout("Erreur", "La commande n'a pu être exclue des FNP, veuillez réessayer ulterieurement");
                    return null;
                }
            }
            return null;
        }
        /// <summary>
        /// Refreshes only the row that was saved successfully.
        /// </summary>
        protected async Task ExclureFNPAsync()
        {
            long? retour = await ExclureFNPAsync(SelectedItem);
            if (retour != null)
            {
                await RefreshList_UpdateItem(retour);
            }
        }

        // Gestion du retour des palettes fournisseur, retour transport etc.
        public static async Task<long?> RetourPalettesAsync(Vue_Commande_Fournisseur_List selectedItem)
        {
            // A null row returns null without opening the window.
            if (selectedItem != null)
            {
                //Fenêtre de saisie des retours palettes
                AskRetourPalettesWindowViewModel askRetourPalettesViewModel = new AskRetourPalettesWindowViewModel(selectedItem);
                // ShowTheWindow is awaited, so Result and the entered counts are read only after
                // the window closes.
                await askRetourPalettesViewModel.ShowTheWindow();


                // Only a confirmed window changes the order.
                if (askRetourPalettesViewModel.Result)
                {
                    // The pallet, big-bag and pallet-box counts returned to the carrier are copied
                    // from the window as they are.
                    selectedItem.Nb_Palette_Rendu_Transporteur = askRetourPalettesViewModel.Nb_Palette_Rendu_Transporteur.Value;
                    selectedItem.Nb_BigBag_Rendu_Transporteur = askRetourPalettesViewModel.Nb_BigBag_Rendu_Transporteur.Value;
                    selectedItem.Nb_PalBox_Rendu_Transporteur = askRetourPalettesViewModel.Nb_PalBox_Rendu_Transporteur.Value;

                    // The chat entry is written only when the save succeeds.
                    var opreturn = await DataAccessService.Current.Commande_FournisseurDataStore.UpdateEntityAsync(selectedItem);

                    if (opreturn.Item1)
                    {
                        await ChatGenerator.GenerateAndInsertChatAutomatic("MAJ Retour Palette", opreturn.Item2, (chat, id) =>
                        {
                            chat.Commande = id;
                        });
                    }
                    // The identifier is returned after a confirmed window whether or not the save
                    // succeeded, so the wrapper refreshes the row in both cases.
                    return selectedItem?.Identifiant;
                }
            }
            return null;
        }
        /// <summary>
        /// Refreshes the order row when the window was confirmed.
        /// </summary>
        protected async Task RetourPalettesAsync()
        {
            long? retour = await RetourPalettesAsync(SelectedItem);

            if (retour != null)
            {
                await RefreshList_UpdateItem(retour);
            }
        }


        // Gestion des conteneurs d'une commande dans Gestion Conteneur
        public static async Task<long?> GestionConteneurAsync(Vue_Commande_Fournisseur_List selectedItem)
        {
            // A null row returns null immediately.
            if (selectedItem != null)
            {
                // Containers are handled only for orders flagged as maritime; any other order gets
                // an information message.
                if (selectedItem.MappedInformation_Martime)
                {
                    // Looks up the containers already linked to this order.
                    var cons = await DataAccessService.Current.ConteneurDataStore.GetViewItemsOfCommande_FournisseurAsync(selectedItem.Identifiant);

                    // When one or more exist, only the first is opened for editing.
                    if (cons.Count() >= 1)
                    {
                        // The container view model is loaded completely before navigation.
                        ConteneurEditItemViewModel cont = new ConteneurEditItemViewModel(cons.FirstOrDefault());
                        await cont.WaitUntilEndOfLoadingAsync();

                        await new LazyViewModel<ConteneurEditItemViewModel>(() => cont).AutoNavigateAsync();
                    }
                    else
                    {
                        // ICI Creation d'un nouveau conteneur pour le rajouter dedans
                        ConteneurEditItemViewModel cont = new ConteneurEditItemViewModel(null);
                        // A new container must finish loading before its supplier and order lists
                        // can be searched.
                        await cont.WaitUntilEndOfLoadingAsync();

                        // The supplier is picked from the container's own list by identifier; if
                        // it is not there, Fournisseur is set to null.
                        cont.Fournisseur.Value = cont.List_Fournisseur.FirstOrDefault(f => f.Identifiant == selectedItem.Fournisseur);
                        // The supplier's orders are loaded before picking the order, since
                        // List_Commande_Fournisseur is filled by this call.
                        await cont.LoadCommandesAsync(cont.Fournisseur.Value, null);
                        // Pre-selects this supplier order in the new container, which the user
                        // then completes and saves.
                        cont.Commande_Fournisseur.Value = cont.List_Commande_Fournisseur.FirstOrDefault(cde => cde.Identifiant == selectedItem.Identifiant);

                        await new LazyViewModel<ConteneurEditItemViewModel>(() => cont).AutoNavigateAsync();
                    }
                }
                else
                {
                    // The informative message is the only effect for a non-maritime order.
                    MessageBoxService.Current.ShowMessageBoxInformation("La gestion des conteneurs n'est possible que pour les fournisseurs Maritimes");
                }
            }

            // Every path ends with null.
            return null;
        }
        /// <summary>
        /// The loading indicator covers the navigation; the refresh test runs after the indicator
        /// is turned off.
        /// </summary>
        protected async Task GestionConteneurAsync()
        {
            // If GestionConteneurAsync throws, IsLoading stays true.
            IsLoading = true;
            long? retour = await GestionConteneurAsync(SelectedItem);
            IsLoading = false;
            if (retour != null)
            {
                await RefreshList_UpdateItem(retour);
            }
        }

        //Gestion retard conteneurs
        public static async Task RetardConteneurAsync(Vue_Commande_Fournisseur_List selectedItem)
        {
            // Wraps the row in a list; a null row gives an empty list, which the list overload
            // treats as nothing selected.
            List<Vue_Commande_Fournisseur_List> commande = new List<Vue_Commande_Fournisseur_List>();

            if (selectedItem != null)
            {
                commande.Add(selectedItem);
            }
            // The returned identifier is discarded by this overload.
            await RetardConteneurAsync(commande);
        }
        /// <summary>
        /// Records the container appointment, arrival, departure times and the number of temps for
        /// exactly one order.
        /// </summary>
        public static async Task<long?> RetardConteneurAsync(IEnumerable<Vue_Commande_Fournisseur_List> selectedItems)
        {
            // More than one selected row shows a flyout and returns null; a single row continues.
            if (selectedItems?.Count() > 1)
            {
                FlyoutService.Current.ShowFlyout("Selection d'élément", "Veuillez ne choisir qu'un élément");
                return null;
            }
            // An empty selection gives null here, and the method returns null without a window.
            Vue_Commande_Fournisseur_List selectedItem = selectedItems.FirstOrDefault();

            // Only one order reaches the window.
            if (selectedItem != null)
            {
                //Fenêtre de saisie des informations de réception
                AskInformationsCommandeFournisseurWindowViewModel askInformationsCommandeFournisseurWindowViewModel = new AskInformationsCommandeFournisseurWindowViewModel(selectedItem);
                // The window is modal from the caller's view; Result and the entered values are
                // read after it closes.
                await askInformationsCommandeFournisseurWindowViewModel.ShowTheWindow();

                // A cancelled window changes nothing and returns null.
                if (askInformationsCommandeFournisseurWindowViewModel.Result)
                {
                    //Sauvegarde heures conteneur
                    selectedItem.Heure_RDV_Conteneur = askInformationsCommandeFournisseurWindowViewModel.Heure_RDV_Conteneur.Value;
                    // Arrival and departure times and the temp count are copied as entered,
                    // including null or empty values.
                    selectedItem.Heure_Arrivee_Conteneur = askInformationsCommandeFournisseurWindowViewModel.Heure_Arrivee_Conteneur.Value;
                    selectedItem.Heure_Depart_Conteneur = askInformationsCommandeFournisseurWindowViewModel.Heure_Depart_Conteneur.Value;
                    selectedItem.Nbre_Interimaires = askInformationsCommandeFournisseurWindowViewModel.Nbre_Interimaires.Value;

                    // The chat entry is created only if the save succeeds.
                    var opreturn = await DataAccessService.Current.Commande_FournisseurDataStore.UpdateEntityAsync(selectedItem);
                    if (opreturn.Item1)
                    {
                        await ChatGenerator.GenerateAndInsertChatAutomatic("MAJ Heures conteneurs", opreturn.Item2, (chat, id) =>
                        {
                            chat.Commande = id;
                        });
                    }
                    // Like RetourPalettesAsync, the id is returned after a confirmed window even
                    // if the save failed.
                    return selectedItem?.Identifiant;
                }
            }
            return null;
        }
        /// <summary>
        /// Passes the full selection so the single-row check happens in the static method.
        /// </summary>
        protected async Task RetardConteneurAsync()
        {
            // Refreshes the row when an id comes back.
            long? retour = await RetardConteneurAsync(SelectedItems);

            if (retour != null)
            {
                await RefreshList_UpdateItem(retour);
            }
        }

        //Gestion reclamations/demandes d'avoir
        private async Task ReclamationAsync()
        {
            // All failures in the claim flow end in the generic error message, and the finally
            // block always clears IsLoading, including on the early-exit paths.
            try
            {
                // Exactly one selected order is required, and it must be invoiced
                // (MappedInformation_Facturee).
                if (SelectedItems != null)
                {
                    if (SelectedItems.Count == 1)
                    {
                        if (SelectedItems.FirstOrDefault().MappedInformation_Facturee)
                        {
                            // The window lists the order's lines with expected and invoiced
                            // quantities and prices; Result, ListDetails, DemandeAvoir and
                            // language are read from it afterwards.
                            AskReclamation_FournisseurWindowViewModel askReclamationWindow = new AskReclamation_FournisseurWindowViewModel(SelectedItems.FirstOrDefault());
                            await askReclamationWindow.ShowTheWindow();
                            if (askReclamationWindow.Result)
                            {
                                // These flags record which kinds of gap were found and later
                                // choose the claim category.
                                bool ecartPrix = false;
                                bool ecartQuantite = false;

                                // A line counts as a gap when either its quantity or its price
                                // differs; if no line differs nothing is created.
                                if (!askReclamationWindow.ListDetails.Any(d => d.Quantite_Facture != d.Quantite_Attendu || d.Prix_Facture != d.Prix_Attendu))
                                {
                                    MessageBoxService.Current.ShowMessageBoxInformation("Aucun écart constaté, réclamation annulée.");
                                }
                                else
                                {
                                    // The loading state is set only once something will actually
                                    // be saved.
                                    IsLoading = true;

                                    //Génération où non des reclamations_contenus correspondantes
                                    List<Vue_Reclamation_Contenu_List> list_contenus_reclamation = new List<Vue_Reclamation_Contenu_List>();
                                    // Quantity pass: one claim content per line whose invoiced
                                    // quantity differs from the expected one. A line with both
                                    // kinds of gap gets one content here and another in the price
                                    // pass.
                                    foreach (var item in askReclamationWindow.ListDetails.Where(d => d.Quantite_Facture != d.Quantite_Attendu))
                                    {
                                        ecartQuantite = true;

                                        //Enregistrement du detail à reclamer
                                        Vue_Reclamation_Contenu_List new_content = new Vue_Reclamation_Contenu_List();
                                        // The claim content points at the order line; the invoice
                                        // line and invoice are taken from the last invoice line
                                        // linked to it.
                                        new_content.Detail_Commande_Fournisseur = item.Identifiant;
                                        // A null order-line identifier is queried as 0.
                                        var details_facture = await DataAccessService.Current.Detail_Commande_FournisseurDataStore.GetDetail_Facture_FournisseurAsync(new_content.Detail_Commande_Fournisseur ?? 0);
                                        // LastOrDefault picks the last invoice line returned; with
                                        // none, both invoice references stay null.
                                        new_content.Detail_Facture_Fournisseur = details_facture?.LastOrDefault()?.Identifiant;
                                        new_content.Facture_Fournisseur = details_facture?.LastOrDefault()?.Facture_Fournisseur;
                                        // When the line has no article id, it is looked up by
                                        // article code; if that also fails, Article stays null.
                                        new_content.Article = item.Article ?? (await DataAccessService.Current.ArticleDataStore.GetItemWithCode_ArticleAsync(item.Code_Article))?.Identifiant;
                                        new_content.Fournisseur = item.Fournisseur;
                                        new_content.Commande_Fournisseur = item.Commande_Fournisseur;

                                        // The transport-order contents are read for the selected
                                        // order on every line, although they are the same for all
                                        // lines of that order.
                                        var demande_plannifie = await DataAccessService.Current.Commande_FournisseurDataStore.GetOrdre_Transport_ContenusAsync(SelectedItems.FirstOrDefault());

                                        //Recup Ordre Transport ref pour recuperation du transporteur
                                        var ot = await DataAccessService.Current.Ordre_TransportDataStore.GetViewItemAsync(demande_plannifie?.FirstOrDefault()?.Ordre_Transport);
                                        // The carrier comes from the first transport-order
                                        // content's OT when one exists; otherwise the container
                                        // forwarder is used.
                                        if (ot != null)
                                        {
                                            new_content.Transporteur = ot.Transporteur;
                                        }
                                        else
                                        {
                                            //Recup Conteneur ref pour recuperation du transporteur
                                            var conts = await DataAccessService.Current.Commande_FournisseurDataStore.GetConteneurAsync(new_content.Commande_Fournisseur);
                                            // Every container with a forwarder overwrites the
                                            // carrier, so the last one in the list wins.
                                            foreach (var conte in conts.Where(y => y.Transitaire != null))
                                            {
                                                new_content.Transporteur = conte.Transitaire.Value;
                                            }
                                        }

                                        // For a quantity gap the invoiced unit price is kept,
                                        // rounded to three decimals.
                                        new_content.Prix_Reclame_Fournisseur = Math.Round(item.Prix_Facture ?? 0, 3);
                                        // The claimed quantity is invoiced minus expected: 100
                                        // invoiced against 90 expected gives 10, and 80 invoiced
                                        // gives -10. Null values count as 0.
                                        new_content.Quantite_Reclamee_Fournisseur = (item.Quantite_Facture ?? 0) - (item.Quantite_Attendu ?? 0);

                                        list_contenus_reclamation.Add(new_content);
                                        new_content = null;
                                    }
                                    // Price pass: one claim content per line whose invoiced price
                                    // differs from the expected one, built the same way as the
                                    // quantity pass except for the two amounts.
                                    foreach (var item in askReclamationWindow.ListDetails.Where(d => d.Prix_Facture != d.Prix_Attendu))
                                    {
                                        ecartPrix = true;

                                        //Enregistrement du detail à reclamer
                                        Vue_Reclamation_Contenu_List new_content = new Vue_Reclamation_Contenu_List();
                                        new_content.Detail_Commande_Fournisseur = item.Identifiant;
                                        var details_facture = await DataAccessService.Current.Detail_Commande_FournisseurDataStore.GetDetail_Facture_FournisseurAsync(new_content.Detail_Commande_Fournisseur ?? 0);
                                        new_content.Detail_Facture_Fournisseur = details_facture?.LastOrDefault()?.Identifiant;
                                        new_content.Facture_Fournisseur = details_facture?.LastOrDefault()?.Facture_Fournisseur;
                                        new_content.Article = item.Article ?? (await DataAccessService.Current.ArticleDataStore.GetItemWithCode_ArticleAsync(item.Code_Article))?.Identifiant;
                                        new_content.Fournisseur = item.Fournisseur;
                                        new_content.Commande_Fournisseur = item.Commande_Fournisseur;

                                        var demande_plannifie = await DataAccessService.Current.Commande_FournisseurDataStore.GetOrdre_Transport_ContenusAsync(SelectedItems.FirstOrDefault());

                                        //Recup Ordre Transport ref pour recuperation du transporteur
                                        var ot = await DataAccessService.Current.Ordre_TransportDataStore.GetViewItemAsync(demande_plannifie?.FirstOrDefault()?.Ordre_Transport);
                                        if (ot != null)
                                        {
                                            new_content.Transporteur = ot.Transporteur;
                                        }
                                        else
                                        {
                                            //Recup Conteneur ref pour recuperation du transporteur
                                            var conts = await DataAccessService.Current.Commande_FournisseurDataStore.GetConteneurAsync(new_content.Commande_Fournisseur);
                                            foreach (var conte in conts.Where(y => y.Transitaire != null))
                                            {
                                                new_content.Transporteur = conte.Transitaire.Value;
                                            }
                                        }

                                        // The claimed price is the gap per unit: invoiced 2.50
                                        // against expected 2.30 gives 0.2, rounded to three
                                        // decimals; a negative gap means the supplier charged less
                                        // than expected.
                                        double prix = (item.Prix_Facture ?? 0) - (item.Prix_Attendu ?? 0);
                                        new_content.Prix_Reclame_Fournisseur = Math.Round(prix, 3);
                                        // For a price gap the whole invoiced quantity is claimed,
                                        // since the gap applies to every unit.
                                        new_content.Quantite_Reclamee_Fournisseur = item.Quantite_Facture ?? 0;

                                        list_contenus_reclamation.Add(new_content);
                                        new_content = null;
                                    }

                                    //Génération de la reclamation
                                    Vue_Reclamation_List new_reclamation = new Vue_Reclamation_List { Identifiant = 0, Date_Reclamation = DateTime.Today };
                                    // The claim header is dated today, belongs to the order's
                                    // supplier, is charged to the supplier and is created closed
                                    // on the customer and carrier sides, as set below.
                                    new_reclamation.Date_Saisie = DateTime.Today;
                                    new_reclamation.Client = null;
                                    new_reclamation.Fournisseur = SelectedItems.FirstOrDefault().Fournisseur;
                                    new_reclamation.Imputation_Fournisseur = true;
                                    new_reclamation.Transporteur = null;
                                    new_reclamation.Origine = false;
                                    new_reclamation.Criticite = 1;
                                    new_reclamation.Demande_Avoir_Fournisseur = askReclamationWindow.DemandeAvoir;
                                    new_reclamation.Salarie_Saisie = ShellViewModel.Current.ConnectedUser.Identifiant;
                                    // Price gaps take precedence: any price gap gives category 8,
                                    // otherwise a quantity gap gives 1, and 0 would apply with no
                                    // gap, which cannot happen on this path.
                                    new_reclamation.Categorie_Avoir = ecartPrix ? 8 : ecartQuantite ? 1 : 0;
                                    // The sub-category 2 is set only when a quantity gap exists,
                                    // even if the category is the price one.
                                    new_reclamation.Sous_Categorie_Avoir = ecartQuantite ? (long?)2 : null;
                                    new_reclamation.Clos_Client = true;
                                    new_reclamation.Clos_Transporteur = true;

                                    // The header must be saved first, because each content needs
                                    // its generated identifier.
                                    var operationreturn = await DataAccessService.Current.ReclamationDataStore.AddEntityAsync(new_reclamation);

                                    // If the header save fails no contents are saved and a message
                                    // is shown.
                                    if (operationreturn.Item1)
                                    {
                                        // Contents are saved one by one; a failed content save is
                                        // not checked.
                                        foreach (var item in list_contenus_reclamation)
                                        {
                                            // Item2 of the header save is the new claim
                                            // identifier, linking each content to it.
                                            item.Reclamation = operationreturn.Item2;
                                            await DataAccessService.Current.Reclamation_ContenuDataStore.AddEntityAsync(item);
                                        }

                                        //Demande envoi mail
                                        Reclamation reclaCreated = await DataAccessService.Current.ReclamationDataStore.GetItemAsync(operationreturn.Item2);

                                        // The claim number is read back from the saved claim.
                                        // Declining the mail leaves the claim saved without any
                                        // mail.
                                        if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Votre réclamation a bien été crée : " + reclaCreated.Numero + Environment.NewLine + "Souhaitez vous écrire un mail au fournisseur pour demander l'avoir?"))
                                        {
                                            // The mail body is built as HTML from the saved
                                            // contents, so invoice, article and supplier objects
                                            // come from the stored records rather than the window.
                                            string msg = string.Empty;
                                            var contents = await DataAccessService.Current.ReclamationDataStore.GetReclamation_ContenuAsync(reclaCreated);
                                            // Each saved content is wrapped in a view model, which
                                            // exposes the linked invoice line, invoice, order,
                                            // article and supplier used in the tables.
                                            var vue_Reclas = contents.Select(x => new Reclamation_ContenuItemViewModel(x));

                                            string symboleDevise = string.Empty;

                                            // A null language means French, true Spanish and false
                                            // English, as the greetings below show.
                                            if (askReclamationWindow.language == null)
                                            {
                                                msg = @"Bonjour,  <br />";
                                                msg += "Une anomalie a été détectée concernant " + (list_contenus_reclamation?.Count() > 0 ? "les références suivantes :" : "la référence suivante <br />");
                                            }
                                            else
                                            {
                                                if ((bool)askReclamationWindow.language)
                                                {
                                                    msg = @"Estimados,  <br />";
                                                    msg += "Un problema se detectó en relación a la referencia siguiente : <br />";
                                                }
                                                else
                                                {
                                                    msg = @"Dear all,  <br />";
                                                    msg += "An anomaly was detected with the following references : <br />";
                                                }
                                            }

                                            // total_reclamation sums every amount listed in both
                                            // tables; its sign chooses between asking for a credit
                                            // note and asking for an invoice.
                                            double total_reclamation = 0;

                                            // The quantity table is built only when some claimed
                                            // quantity differs from the quantity on its invoice
                                            // line; a missing invoice line makes that comparison
                                            // true.
                                            if (vue_Reclas.Any(x => x.Quantite_Reclamee_Fournisseur != x.Detail_Facture_Fournisseur?.Quantite))
                                            {
                                                if (askReclamationWindow.language == null)
                                                {
                                                    msg += "<br /><b>Ecarts Quantité :<b><br />";
                                                    msg += @"<table style=""border:1px solid black""><thead><tr style=""border:1px solid black""><th width=""200"" style=""border:1px solid black"">Réclamation</th><th width=""200"" style=""border:1px solid black"">Fournisseur</th><th width=""200"" style=""border:1px solid black"">Facture</th><th width=""200"" style=""border:1px solid black"">Commande</th><th width=""200"" style=""border:1px solid black"">Dénomination</th><th width=""200"" style=""border:1px solid black"">Quantité Manquante</th><th width=""200"" style=""border:1px solid black"">Prix Unitaire</th></tr><tbody>";
                                                }
                                                else
                                                {
                                                    if ((bool)askReclamationWindow.language)
                                                    {
                                                        msg += "<br /><b>Diferencia de cantidades :<b><br />";
                                                        msg += @"<table style=""border:1px solid black""><thead><tr style=""border:1px solid black""><th width=""200"" style=""border:1px solid black"">Litigio</th><th width=""200"" style=""border:1px solid black"">Proveedor</th><th width=""200"" style=""border:1px solid black"">Factura</th><th width=""200"" style=""border:1px solid black"">Pedido</th><th width=""200"" style=""border:1px solid black"">Desginación</th><th width=""200"" style=""border:1px solid black"">Cantidad faltante</th><th width=""200"" style=""border:1px solid black"">Prix Unitaire</th></tr><tbody>";
                                                    }
                                                    else
                                                    {
                                                        msg += "<br /><b>Difference of quantity :<b><br />";
                                                        msg += @"<table style=""border:1px solid black""><thead><tr style=""border:1px solid black""><th width=""200"" style=""border:1px solid black"">Complaint ref</th><th width=""200"" style=""border:1px solid black"">Provider</th><th width=""200"" style=""border:1px solid black"">Invoice</th><th width=""200"" style=""border:1px solid black"">Order</th><th width=""200"" style=""border:1px solid black"">Designation</th><th width=""200"" style=""border:1px solid black"">Missing quantity</th><th width=""200"" style=""border:1px solid black"">Unit price</th></tr><tbody>";
                                                    }

                                                }

                                                // Rows are filtered with the same test as the
                                                // heading, so the table is never empty when shown.
                                                foreach (var item in vue_Reclas.Where(x => x.Quantite_Reclamee_Fournisseur != x.Detail_Facture_Fournisseur?.Quantite))
                                                {
                                                    // Each row adds quantity times unit price, with the
                                                    // price rounded to three decimals and the product to
                                                    // two: 10 units at 2.345 add 23.45.
                                                    total_reclamation += Math.Round(item.Quantite_Reclamee_Fournisseur * Math.Round(item?.Detail_Facture_Fournisseur?.Prix_Unitaire ?? 0, 3), 2);
                                                    msg += "<tr style=\"border:1px solid black\">";
                                                    msg += "<td style=\"border:1px solid black\" width=\"200\" align=\"center\">";
                                                    msg += reclaCreated?.Numero ?? string.Empty;
                                                    msg += "</td>";
                                                    msg += "<td width=\"200\" align=\"center\" style=\"border:1px solid black\">";
                                                    msg += item?.Fournisseur?.Raison_Sociale ?? string.Empty;
                                                    msg += "</td>";
                                                    msg += "<td width=\"200\" align=\"center\" style=\"border:1px solid black\">";
                                                    msg += (item?.Facture_Fournisseur?.Numero_Fournisseur ?? string.Empty) + " // " + (item?.Facture_Fournisseur?.Numero_Interne ?? string.Empty);
                                                    msg += "</td>";
                                                    msg += "<td width=\"200\" align=\"center\" style=\"border:1px solid black\">";
                                                    msg += item?.Commande_Fournisseur?.Numero ?? string.Empty;
                                                    msg += "</td>";
                                                    msg += "<td width=\"200\" align=\"center\" style=\"border:1px solid black\">";
                                                    msg += (item?.Article?.Code_Article ?? string.Empty) + " " + item.Article?.Libelle_Facture ?? string.Empty;
                                                    msg += "</td>";
                                                    msg += "<td width=\"200\" align=\"center\" style=\"border:1px solid black\">";
                                                    msg += (item.Quantite_Reclamee_Fournisseur != 0 ? item.Quantite_Reclamee_Fournisseur.ToString() : string.Empty);
                                                    msg += "</td>";
                                                    msg += "<td width=\"200\" align=\"center\" style=\"border:1px solid black\">";
                                                    msg += (item.Prix_Reclame_Fournisseur != 0 ? Math.Round(item.Prix_Reclame_Fournisseur, 3).ToString() : string.Empty);
                                                    msg += "</td>";
                                                    msg += "</tr>";

                                                    // The currency symbol is taken from the invoice
                                                    // currency, or the order currency when the invoice
                                                    // has none; the last row processed sets it.
                                                    symboleDevise = (await DataAccessService.Current.DeviseDataStore.GetViewItemAsync((item?.Facture_Fournisseur?.Devise ?? item?.Commande_Fournisseur?.Devise)))?.Sigle;
                                                }
                                                msg += "</tbody></table>" + "<br />";
                                            }

                                            // The price table lists contents whose claimed price,
                                            // rounded to three decimals, differs from the invoice
                                            // unit price; with a missing invoice line the unit
                                            // price counts as 0.
                                            if (vue_Reclas.Any(x => Math.Round(x.Prix_Reclame_Fournisseur, 3) != Math.Round(x.Detail_Facture_Fournisseur?.Prix_Unitaire ?? 0, 3)))
                                            {
                                                if (askReclamationWindow.language == null)
                                                {
                                                    msg += "<br /><b>Ecarts Prix :<b><br />";
                                                    msg += @"<table style=""border:1px solid black""><thead><tr style=""border:1px solid black""><th width=""200"" style=""border:1px solid black"">Réclamation</th><th width=""200"" style=""border:1px solid black"">Fournisseur</th><th width=""200"" style=""border:1px solid black"">Facture</th><th width=""200"" style=""border:1px solid black"">Commande</th><th width=""200"" style=""border:1px solid black"">Dénomination</th><th width=""200"" style=""border:1px solid black"">Quantité</th><th width=""200"" style=""border:1px solid black"">Prix Attendu</th></tr><th width=""200"" style=""border:1px solid black"">Prix Facturé</th></tr><tbody>";
                                                }
                                                else
                                                {
                                                    if ((bool)askReclamationWindow.language)
                                                    {
                                                        msg += "<br /><b>Diferencia de precio :<b><br />";
                                                        msg += @"<table style=""border:1px solid black""><thead><tr style=""border:1px solid black""><th width=""200"" style=""border:1px solid black"">Litigio</th><th width=""200"" style=""border:1px solid black"">Proveedor</th><th width=""200"" style=""border:1px solid black"">Facture</th><th width=""200"" style=""border:1px solid black"">Pedido</th><th width=""200"" style=""border:1px solid black"">Desginación</th><th width=""200"" style=""border:1px solid black"">Cantidad</th><th width=""200"" style=""border:1px solid black"">Precio esperado</th><th width=""200"" style=""border:1px solid black"">Precio cobrado</th></tr><tbody>";
                                                    }
                                                    else
                                                    {
                                                        msg += "<br /><b>Price differences :<b><br />";
                                                        msg += @"<table style=""border:1px solid black""><thead><tr style=""border:1px solid black""><th width=""200"" style=""border:1px solid black"">Complaint ref</th><th width=""200"" style=""border:1px solid black"">Provider</th><th width=""200"" style=""border:1px solid black"">Invoice</th><th width=""200"" style=""border:1px solid black"">Order</th><th width=""200"" style=""border:1px solid black"">Designation</th><th width=""200"" style=""border:1px solid black"">Quantity</th><th width=""200"" style=""border:1px solid black"">Expected Price</th><th width=""200"" style=""border:1px solid black"">Price Charged</th></tr><tbody>";
                                                    }
                                                }

                                                // Same filter as the heading test, so each row
                                                // matches the table being built.
                                                foreach (var item in vue_Reclas.Where(x => Math.Round(x.Prix_Reclame_Fournisseur, 3) != Math.Round(x.Detail_Facture_Fournisseur?.Prix_Unitaire ?? 0, 3)))
                                                {
                                                    // Each row adds invoiced quantity times claimed
                                                    // price: 100 units with a 0.2 gap add 20.00, rounded
                                                    // to two decimals.
                                                    total_reclamation += Math.Round((item.Detail_Facture_Fournisseur?.Quantite ?? 0) * Math.Round(item?.Prix_Reclame_Fournisseur ?? 0, 3), 2);
                                                    msg += "<tr style=\"border:1px solid black\">";
                                                    msg += "<td style=\"border:1px solid black\" width=\"200\" align=\"center\">";
                                                    msg += reclaCreated?.Numero ?? string.Empty;
                                                    msg += "</td>";
                                                    msg += "<td width=\"200\" align=\"center\" style=\"border:1px solid black\">";
                                                    msg += item?.Fournisseur?.Raison_Sociale ?? string.Empty;
                                                    msg += "</td>";
                                                    msg += "<td width=\"200\" align=\"center\" style=\"border:1px solid black\">";
                                                    msg += (item?.Facture_Fournisseur?.Numero_Fournisseur ?? string.Empty) + " // " + item?.Facture_Fournisseur?.Numero_Interne ?? string.Empty;
                                                    msg += "</td>";
                                                    msg += "<td width=\"200\" align=\"center\" style=\"border:1px solid black\">";
                                                    msg += item?.Commande_Fournisseur?.Numero ?? string.Empty;
                                                    msg += "</td>";
                                                    msg += "<td width=\"200\" align=\"center\" style=\"border:1px solid black\">";
                                                    msg += (item?.Article?.Code_Article ?? string.Empty) + " " + item.Article?.Libelle_Facture ?? string.Empty;
                                                    msg += "</td>";
                                                    msg += "<td width=\"200\" align=\"center\" style=\"border:1px solid black\">";
                                                    msg += (item.Quantite_Reclamee_Fournisseur != 0 ? item.Quantite_Reclamee_Fournisseur.ToString() : string.Empty);
                                                    msg += "</td>";
                                                    msg += "<td width=\"200\" align=\"center\" style=\"border:1px solid black\">";
                                                    // This column shows invoice unit price minus claimed
                                                    // price, rounded to three decimals, and is left
                                                    // blank when the difference is 0.
                                                    msg += (item.Detail_Facture_Fournisseur?.Prix_Unitaire - item.Prix_Reclame_Fournisseur != 0 ? Math.Round((item.Detail_Facture_Fournisseur?.Prix_Unitaire ?? 0) - item.Prix_Reclame_Fournisseur, 3).ToString() : string.Empty);
                                                    msg += "</td>";
                                                    msg += "<td width=\"200\" align=\"center\" style=\"border:1px solid black\">";
                                                    // The last column shows the invoice unit price,
                                                    // blank when it is 0.
                                                    msg += item.Detail_Facture_Fournisseur?.Prix_Unitaire != 0 ? Math.Round(item.Detail_Facture_Fournisseur?.Prix_Unitaire ?? 0, 3).ToString() : string.Empty;
                                                    msg += "</td>";
                                                    msg += "</tr>";
                                                    // As in the quantity table, the currency symbol
                                                    // comes from the last row written.
                                                    symboleDevise = (await DataAccessService.Current.DeviseDataStore.GetViewItemAsync((item?.Facture_Fournisseur?.Devise ?? item?.Commande_Fournisseur?.Devise)))?.Sigle;
                                                }
                                                msg += "</tbody></table>" + "<br />";
                                            }

                                            //Selon le type de mail selectionné, générer le mail correspondant
                                            if (reclaCreated?.Demande_Avoir_Fournisseur == true)
                                            {
                                                // The closing sentence is added only when the claim
                                                // asks for a credit note. A negative total asks for
                                                // an invoice and is shown as a positive amount: -25
                                                // becomes 25 followed by the currency symbol.
                                                if (askReclamationWindow.language == null)
                                                    msg += "<br /> Merci d’avance pour vos commentaires et de nous faire parvenir " + (total_reclamation < 0 ? "une facture de " : "un avoir de ") + (total_reclamation < 0 ? -1 : 1) * total_reclamation + symboleDevise + " en rappelant la référence de cette réclamation : " + reclaCreated?.Numero ?? string.Empty;
                                                else if ((bool)askReclamationWindow.language)
                                                    msg += "<br /> Por antemano, les agradecemos por vuestros comentarios y facilitarnos " + (total_reclamation < 0 ? "una factura de " : "una nota de crédito de ") + (total_reclamation < 0 ? -1 : 1) * total_reclamation + symboleDevise + " indicando la referencia de la reclamación : " + (reclaCreated?.Numero ?? string.Empty) + "<br /><br />Un saludo. ";
                                                else
                                                    msg += "<br /> Thanks for your comments and sending us " + (total_reclamation < 0 ? "an invoice" : "a credit note") + " for the coresponding amount of " + (total_reclamation < 0 ? -1 : 1) * total_reclamation + symboleDevise + " indicating our complaint ref : " + reclaCreated?.Numero ?? string.Empty;
                                            }

                                            // The supplier's purchase-order address is the
                                            // recipient; if the supplier or address is missing, an
                                            // empty recipient is passed.
                                            Vue_Fournisseur_List fournisseur = await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync(reclaCreated.Fournisseur);

                                            // The subject starts with a tracking tag built from
                                            // "RECF" and the claim identifier, followed by the
                                            // claim number.
                                            string LBCODE = SuiviTags.GetTag("RECF", reclaCreated?.Identifiant ?? 0) + " " + (reclaCreated?.Numero ?? string.Empty);

                                            // Opens a draft mail through OutlookManipulator with
                                            // the tracking mailbox, a subject in the chosen
                                            // language and the HTML body; no attachment is passed.
                                            OutlookManipulator.OpenNewMailAndTestOutlookInstalled(fournisseur?.Email_Commande_Achat ?? string.Empty, ExchangeMail.MAIL_SUIVI, LBCODE + (askReclamationWindow.language == null ? " Demande " + (total_reclamation < 0 ? "de facture" : "d'avoir") + " KORVAL" : ((bool)askReclamationWindow.language ? " Solicitud " + (total_reclamation < 0 ? "de factura" : "de nota de crédito") + " KORVAL" : " KORVAL " + (total_reclamation < 0 ? "invoice" : "credit note") + " request")), null, msg);
                                        }
                                    }
                                    else
                                    {
                                        // The claim header was not saved, so no content or mail
                                        // exists.
                                        MessageBoxService.Current.ShowMessageBoxInformation("Erreur de sauvegarde de la reclamation. Réessayez plus tard.");
                                    }
                                }
                            }
                            else
                            {
                                MessageBoxService.Current.ShowMessageBoxInformation("Réclamation annulée.");
                            }
                        }
                        else
                        {
                            MessageBoxService.Current.ShowMessageBoxInformation("Merci de sélectionner une commande facturée");
                        }
                    }
                    else
                    {
                        MessageBoxService.Current.ShowMessageBoxInformation("Merci de sélectionner une et une seule commande");
                    }
                }
                else
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Merci de sélectionner une commande");
                }
            }
            catch (Exception)
            {
                // Every exception in the flow, including a failed lookup partway through, ends
                // here; contents already saved are not rolled back.
                MessageBoxService.Current.ShowMessageBoxInformation("Erreur lors de la création de la réclamation, veuillez réessayer ulterieurement.");
            }
            finally
            {
                // Clears the indicator on every exit, including the early checks that never set
                // it.
                IsLoading = false;
            }
        }

        //Relance production
        public static async Task<long?> RelanceProductionAsync(IEnumerable<Vue_Commande_Fournisseur_List> selectedItems)
        {
            // A null selection does nothing and returns null.
            if (selectedItems != null)
            {
                // All selected orders must share one supplier, since a single mail goes to that
                // supplier.
                if (selectedItems.Select(cf => cf.Fournisseur).Distinct().Count() > 1)
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Merci de selectionner les commandes d'un même fournisseur");
                }
                else
                {
                    // The supplier is loaded from the first order; the others share it after the
                    // check above.
                    Vue_Fournisseur_List fournisseur = await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync(selectedItems.FirstOrDefault().Fournisseur);
                    // The choice dialog returns a flag and the chosen id: 1 French, 2 Spanish, 3
                    // English.
                    var EnglandFrench = MessageBoxService.Current.ShowMessageBoxWhithChoices("Merci de choisir la langue du mail",
                                                                                             new List<Tuple<long, string>> { new Tuple<long, string>(1, "Français"),
                                                                                                                         new Tuple<long, string>(2, "Espagnol"),
                                                                                                                         new Tuple<long, string>(3, "Anglais") });
                    string msg = string.Empty;
                    // Cancelling the dialog opens no mail.
                    if (EnglandFrench.Item1)
                    {
                        // Each language lists every selected order with its departure and delivery
                        // dates in dd/MM/yyyy form; only the French text also names the delivery
                        // address. A null date prints nothing.
                        switch (EnglandFrench.Item2)
                        {
                            case 1:
                                msg = @"Bonjour,<br /><br />Merci de confirmer la date de chargement des commandes suivantes :<br /><br />";
                                foreach (var item in selectedItems)
                                {
                                    // Orders are listed in the order of the selection, one HTML
                                    // line each.
                                    msg += "- " + item.Numero + " départ le " + item.Date_Depart?.ToString("dd/MM/yyyy") + ", pour livraison à " + item.MappedInformation_Adresse_Livraison + ", le " + item.Date_Livraison?.ToString("dd/MM/yyyy") + "<br />";
                                }
                                break;
                            case 2:
                                msg = @"Hola,<br /><br />Por favor Confirme la fecha de carga para los siguientes pedidos:<br /><br />";
                                foreach (var item in selectedItems)
                                {
                                    msg += "- " + item.Numero + " sale el " + item.Date_Depart?.ToString("dd/MM/yyyy") + ", para la entrega el " + item.Date_Livraison?.ToString("dd/MM/yyyy") + "<br />";
                                }
                                break;
                            case 3:
                                msg = @"Hello,<br /><br />Please confirm the loading date for the following orders :<br /><br />";
                                foreach (var item in selectedItems)
                                {
                                    msg += "- " + item.Numero + " departure on " + item.Date_Depart?.ToString("dd/MM/yyyy") + ", for delivery on " + item.Date_Livraison?.ToString("dd/MM/yyyy") + "<br />";
                                }
                                break;
                            default:
                                break;
                        }

                        // The draft goes to the supplier's order address with a fixed bilingual
                        // subject; no tracking mailbox or attachment is passed.
                        OutlookManipulator.OpenNewMailAndTestOutlookInstalled(fournisseur?.Email_Commande_Achat, null, "Demande de statut/Solicitud de estado", null, msg);
                    }
                }
            }
            // Every path ends with null.
            return null;
        }
        /// <summary>
        /// Passes the whole selection; the single-supplier check is done in the static method.
        /// </summary>
        protected async Task RelanceProductionAsync()
        {
            long? retour = await RelanceProductionAsync(SelectedItems);

            if (retour != null)
            {
                await RefreshList_UpdateItem(retour);
            }
        }


        // Gestion de la réception d'échantillon
        public static async Task ReceptionnerAsync(Vue_Commande_Fournisseur_List selectedItem)
        {
            // A null row gives an empty list, which leads to the "no order selected" message in
            // the list overload.
            List<Vue_Commande_Fournisseur_List> selectedItems = new List<Vue_Commande_Fournisseur_List>();

            if (selectedItem != null)
            {
                selectedItems.Add(selectedItem);
            }

            await ReceptionnerAsync(selectedItems);
        }
        /// <summary>
        /// Receives a sample order line by line. For each line still to receive, the user enters
        /// lot, best-before date, quantity and depot address; a lot is found or created and a
        /// pallet is saved for it.
        /// </summary>
        public static async Task<List<long>> ReceptionnerAsync(IEnumerable<Vue_Commande_Fournisseur_List> selectedItems)
        {
            List<long> toReturn = new List<long>();

            if (selectedItems != null)
            {
                // Only one order at a time; a larger selection shows a message and nothing is
                // received.
                if (selectedItems.Count() > 1)
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Merci de sélectionner uniquement 1 commande à réceptionner (je n'ai pas  4 bras!!)");
                }
                else
                {
                    //Si 1 commande selectionnée
                    Vue_Commande_Fournisseur_List selectedItem = selectedItems.FirstOrDefault();
                    if (selectedItem != null)
                    {
                        // The action is limited to orders whose depot is the sample depot.
                        if (selectedItem?.MappedInformation_Depot_Echantillon == true)
                        {
                            // An order with nothing left to receive (0 or less) gets a message
                            // instead.
                            if (selectedItem.Reste_A_Receptionner > 0.0)
                            {
                                // Detail lines are read fresh to know which still have a quantity
                                // to receive.
                                var dets = await DataAccessService.Current.Commande_FournisseurDataStore.GetDetails_Commande_FournisseurAsync(selectedItem.Identifiant);

                                // Only lines with a positive quantity to receive get a window;
                                // fully received lines are skipped.
                                var items_a_receptionner = dets?.Where(det => det.Qte_A_Receptionner > 0.0);

                                // One window per line, shown in sequence; cancelling one skips
                                // that line and moves to the next.
                                foreach (var item in items_a_receptionner)
                                {
                                    // The prompt names the line by article code, or the temporary
                                    // code when the article code is null.
                                    AskReceptionEchantillonWindowViewModel askreceptionEchantillonViewModel = new AskReceptionEchantillonWindowViewModel("Merci d'indiquer les informations de réception pour l'article " + (item?.Code_Article ?? item?.Code_Article_Temp), item);
                                    await askreceptionEchantillonViewModel.ShowTheWindow();

                                    // Only a confirmed window creates a lot and a pallet.
                                    if (askreceptionEchantillonViewModel.Result)
                                    {
                                        //Chargement du lot au preallable
                                        Lot lot = await DataAccessService.Current.LotDataStore.GetItemWithNumeroAsync(askreceptionEchantillonViewModel.Lot.Replace(" ", string.Empty).Replace("/", string.Empty), item?.Fournisseur ?? 0, item?.Article ?? 0, askreceptionEchantillonViewModel.DLUO);
                                        // No lot with this normalised number, supplier, article
                                        // and date exists, so a new one is created.
                                        if (lot == null)
                                        {
                                            // The lot number is stored without spaces or slashes
                                            // ("12 34/5" becomes "12345"), while
                                            // Numero_Fournisseur keeps the text as typed.
                                            Lot newlot = new Lot { Identifiant = 0 };
                                            newlot.Numero = askreceptionEchantillonViewModel.Lot?.Replace(" ", string.Empty).Replace("/", string.Empty);
                                            newlot.Article = item?.Article;
                                            newlot.Date_DLUO = askreceptionEchantillonViewModel.DLUO;
                                            // The manufacturing date is the best-before date minus
                                            // the line's DLUO in days: with a DLUO of 365 it is
                                            // 365 days before the entered date; a null DLUO gives
                                            // the same date.
                                            newlot.Date_Fabrication = askreceptionEchantillonViewModel.DLUO.AddDays((item?.DLUO ?? 0) * -1);
                                            newlot.Numero_Fournisseur = askreceptionEchantillonViewModel.Lot;
                                            newlot.Solde = false;
                                            newlot.Fournisseur = item?.Fournisseur ?? 0;
                                            newlot.Date_Saisie = DateTime.Now;
                                            newlot.Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant;
                                            lot = newlot;

                                            // A failed lot save plays the negative sound and shows
                                            // a message, but processing continues to the reload
                                            // below.
                                            if ((await DataAccessService.Current.LotDataStore.AddEntityAsync(lot))?.Item1 != true)
                                            {
                                                await SoundService.Current.PlayAsync(SoundType.Negative);
                                                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur lors de la Sauvegarde du Lot, veuillez réessayer ulterieurement.");
                                            }
                                        }
                                        // The lot is read again by the same keys so the pallet
                                        // gets the stored lot identifier; if the lot is still not
                                        // found, no pallet is created for this line.
                                        lot = await DataAccessService.Current.LotDataStore.GetItemWithNumeroAsync(askreceptionEchantillonViewModel.Lot?.Replace(" ", string.Empty).Replace("/", string.Empty), item?.Fournisseur ?? 0, item?.Article ?? 0, askreceptionEchantillonViewModel.DLUO);
                                        if (lot != null)
                                        {
                                            // Creation et sauvegarde de la palette
                                            bool ok = true;

                                            // The pallet is built from the order line, the lot,
                                            // the order and the entered quantity, with a missing
                                            // quantity counted as 0.
                                            Palette newpal = await CreatePalette(item, lot, selectedItem, askreceptionEchantillonViewModel.Qte_UVC.GetValueOrDefault(), askreceptionEchantillonViewModel.AdresseDepot_Reception);

                                            // The pallet save result drives the ok flag; a failure
                                            // plays the negative sound and shows a message, then
                                            // the next line continues.
                                            if ((await DataAccessService.Current.PaletteDataStore.AddEntityAsync(newpal)).Item1 != true)
                                            {
                                                ok = false;
                                            }
                                            if (!ok)
                                            {
                                                await SoundService.Current.PlayAsync(SoundType.Negative);
                                                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur lors de la sauvegarde de la Palette, veuillez réessayer ulterieurement.");
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                MessageBoxService.Current.ShowMessageBoxInformation("Cette commande est déjà receptionnée!! (je ne ferai pas le travail 2 fois!!)");
                            }
                        }
                        else
                        {
                            MessageBoxService.Current.ShowMessageBoxInformation("Fonctionnalité uniquement disponible pour le dépôt échantillon.");
                        }
                    }
                    else
                    {
                        MessageBoxService.Current.ShowMessageBoxInformation("Aucune commande selectionnée.");
                    }
                }
            }
            // The list is returned empty.
            return toReturn;
        }
        /// <summary>
        /// The loading indicator covers the whole reception sequence, including all its windows.
        /// </summary>
        protected async Task ReceptionnerAsync()
        {
            IsLoading = true;
            await ReceptionnerAsync(SelectedItems);
            IsLoading = false;
        }
        //implementation du renommer pour les commandes fournisseurs.
        public static async Task RenommerCommandeAsync(Vue_Commande_Fournisseur_List selectedItem)
        {
            // A null row gives an empty list, which reaches the input prompt because only a count
            // above 1 is rejected.
            List<Vue_Commande_Fournisseur_List> selectedItems = new List<Vue_Commande_Fournisseur_List>();

            if (selectedItem != null)
            {
                selectedItems.Add(selectedItem);
            }

            await RenommerCommandeAsync(selectedItems);
        }
        /// <summary>
        /// Renames one order after checking the format, an explicit confirmation and that the
        /// number is free. It returns the saved identifier on success so the wrapper can refresh
        /// it.
        /// </summary>
        public static async Task<List<long>> RenommerCommandeAsync(IEnumerable<Vue_Commande_Fournisseur_List> selectedItems)
        {
            List<long> toReturn = new List<long>();

            if (selectedItems != null)
            {
                // More than one selected order is refused.
                if (selectedItems.Count() > 1)
                {
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Merci de ne sélectionner qu'une commande.");
                }
                else
                {
                    // The text dialog returns a confirmation flag and the typed number.
                    var saisie = MessageBoxService.Current.ShowMessageBoxAndWaitForEntry_Text("Merci de saisir un nouveau numéro de commande :");

                    if (saisie.Item1)
                    {
                        // Requires "CDF" followed by exactly eight digits at the start and then a
                        // word boundary: "CDF12345678" and "CDF12345678-A" match, while
                        // "CDF1234567" and "CDF123456789" do not.
                        Regex regex = new Regex("^CDF[0-9]{8}\\b");

                        // A bad format shows the expected pattern and changes nothing.
                        if (regex.IsMatch(saisie.Item2))
                        {
                            if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Êtes vous sûr de vouloir valider ce numéro de commande?" + Environment.NewLine + saisie.Item2 + Environment.NewLine + "Attention aucun retour en arrière ne sera possible!"))
                            {
                                // The store checks that no other order already uses the number
                                // before anything is saved.
                                if (await DataAccessService.Current.Commande_FournisseurDataStore.TestNumeroDispoAsync(saisie.Item2))
                                {
                                    // With an empty selection this would be null; the change is
                                    // made on the selected row object itself.
                                    Vue_Commande_Fournisseur_List modelRename = selectedItems.FirstOrDefault();
                                    modelRename.Numero = saisie.Item2;
                                    var testsave = await DataAccessService.Current.Commande_FournisseurDataStore.UpdateEntityAsync(modelRename);
                                    if (testsave.Item1 == true)
                                    {
                                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Renumérotation effectuée avec succès.");
                                        // The chat entry is attached to the saved identifier
                                        // returned by the update.
                                        await ChatGenerator.GenerateAndInsertChatAutomatic("Changement de Numéro", testsave.Item2, (chat, id) =>
                                        {
                                            chat.Commande = id;
                                        });

                                        // The saved identifier is what the wrapper refreshes.
                                        toReturn.Add(testsave.Item2);
                                    }
                                    else
                                    {
                                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur lors de la mise à jour du numéro de la commande.Merci de réessayer plus tard.");
                                    }
                                }
                                else
                                {
                                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Ce numéro est déjà utilisé, merci de supprimer l'autre commande ou de chosiir un autre numéro.");
                                }
                            }
                        }
                        else
                        {
                            MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Format de Numéro de commande invalide (le format doit être du type : CDF00000000");
                        }
                    }
                }
            }
            return toReturn;
        }
        /// <summary>
        /// Each returned identifier is refreshed in turn; on cancel or failure the list is empty
        /// and nothing is refreshed.
        /// </summary>
        protected async Task RenommerCommandeAsync()
        {
            IsLoading = true;
            List<long> retour = await RenommerCommandeAsync(SelectedItems);
            IsLoading = false;
            if (retour != null)
            {
                await retour.ForEachAsync(async x =>
                {
                    await RefreshList_UpdateItem(x);
                });
            }
        }

        //methode privée pour la gestion des échantillons

        private static async Task<Palette> CreatePalette(Vue_Detail_Commande_Fournisseur_List detail_commande, Lot lot, Vue_Commande_Fournisseur_List Commande_Fournisseur, double Qte_Picked_UVC, Entities_Lists.Vue_Adresse_Depot_List adresse_reception)
        {
            // Builds an unsaved pallet for a received sample line. Properties are copied from the
            // order line, then the article, a new SSCC number, the lot, the depot, the quantity,
            // the net weight (net weight per unit times quantity, so 0.5 × 12 gives 6) and the
            // depot address are set. An address identifier of -1 counts as no address.
            Palette newpal = new Palette();

            // Initialisation de la palette avec le detail_commande (identifiant et detail et base_article different donc on les retire)
            List<string> listAttriToRemove = new List<string> { "Identifiant", "Detail", "Base_Article" };
            // Every property is copied by name from the order line except the three listed, whose
            // values would clash with the pallet's own identity and article base.
            ManipulationProperties.SetProperties<Palette, Vue_Detail_Commande_Fournisseur_List>(newpal, detail_commande, listAttriToRemove);

            // Cas des lignes spéciales d'une commande et on doit lier sur l'article et non sur le detail.
            newpal.Article = detail_commande.Article;

            // Generation_SSCC can return null, in which case the pallet has no number.
            newpal.Numero = await Generation_SSCC();

            // Reseignement du lot
            newpal.Lot = lot.Identifiant;

            //Affectation dépot
            newpal.Depot = Commande_Fournisseur.Depot;
            // The reception depot is the order's depot, assigned twice with the same value.
            newpal.Depot_Reception = Commande_Fournisseur.Depot;

            //Affectation du dépot de réception
            newpal.Depot_Reception = Commande_Fournisseur.Depot;

            // Reseignement du detail de la commande
            newpal.Detail_Commande_Fournisseur = detail_commande.Identifiant;

            //Qté N5 déduite des UVC et PCB
            newpal.Quantite = Qte_Picked_UVC;

            // Poid net des lignes avec détail N5 (en BL).
            newpal.Poid_Net_Reception = (detail_commande.Poid_Net_UVC ?? 0) * Qte_Picked_UVC;

            //Affectation adresse si reference quand même
            newpal.Adresse_Depot = adresse_reception?.Identifiant != -1 ? adresse_reception?.Identifiant : null;

            //Affectation Autre stock en attente
            newpal.Solde = false;

            //Affectation des dates de base réception
            newpal.Date_Reception = DateTime.Now;
            // The reception is stamped with the current time and the connected user.
            newpal.Utilisateur_Reception = ShellViewModel.Current.ConnectedUser.Identifiant;

            // The pallet is only built here; ReceptionnerAsync saves it.
            return newpal;
        }
        /// <summary>
        /// Builds the next SSCC from the pallet with the highest number: the fixed prefix, a
        /// ten-digit serial one above the current highest, and a check digit, 18 characters in all.
        /// It returns null when no pallet is found or the checksum fails, and rethrows if the
        /// serial cannot be parsed.
        /// </summary>
        private static async Task<string> Generation_SSCC()
        {
            // error collects the failure cases; the number is still assembled but null is returned
            // at the end if any occurred.
            bool error = false;
            // The number always starts with this fixed seven-digit prefix.
            string retour = "0357498";

            // On recupere la palette blanche avec le plus haut numero SSCC
            Vue_Palette_List_Light palmax = await DataAccessService.Current.PaletteDataStore.GetPaletteMaxWithNumeroSepal();

            // Default serial used when no pallet is found; it only lets the rest of the code run,
            // since error then forces a null result.
            string newsepal = "0000000000";

            // Takes the ten digits that follow the prefix in the highest stored number.
            if (palmax != null)
            {
                // The substring starts just after the seven prefix characters.
                newsepal = palmax.Numero.Substring(palmax.Numero.IndexOf("0357498") + 7, 10);
            }
            else
            {
                // With no existing pallet there is no serial to continue from.
                error = true;
            }

            // Holds the numeric serial, parsed and incremented below.
            long intsepal = 0;

            // Parsing failures set error and are rethrown, so the caller receives the exception
            // rather than null.
            try
            {
                // long.Parse accepts leading zeros: "0000000041" becomes 41.
                intsepal = long.Parse(newsepal);
                // The serial wraps from the ten-digit maximum back to 1; otherwise it increases by
                // one, so 41 becomes 42.
                if (intsepal == 9999999999)
                {
                    intsepal = 1;
                }
                else
                {
                    intsepal++;
                }
            }
            catch (Exception)
            {
                error = true;
                // The rethrow keeps the original exception and stack trace.
                throw;
            }

            // ToString drops leading zeros, so 42 becomes "42".
            newsepal = intsepal.ToString();

            // The loop pads on the left to ten digits: "42" gets eight zeros and becomes
            // "0000000042".
            int size = 10;
            string tostring = string.Empty;
            // The loop stops when the remaining size equals the text length, so a ten-digit serial
            // gets no padding.
            while (size - newsepal.Length > 0)
            {
                tostring += "0";
                size -= 1;
            }

            // The padded serial is exactly ten characters.
            newsepal = tostring + newsepal;

            // Prefix plus serial gives 17 digits, the length the checksum requires.
            retour += newsepal;

            // The checksum returns -1 for a wrong length or a non-digit character, which marks the
            // result as failed.
            int checkDigit = _checksum_sscc(retour);
            if (checkDigit != -1)
            {
                retour += checkDigit.ToString();
            }
            else
            {
                error = true;
            }

            // Any recorded failure discards the assembled number.
            if (error)
            {
                return null;
            }

            // On success the result is the 17 digits followed by one check digit.
            return retour;
        }
        /// <summary>
        /// Computes the mod-10 check digit for 17 digits: digits at even indices weigh 3 and odd
        /// indices 1. For "12345678901234567" the even-index digits sum to 41, times 3 gives 123,
        /// plus the odd-index sum 32 gives 155, so the check digit is 10 − 5 = 5.
        /// </summary>
        private static int _checksum_sscc(string data)
        {
            // Any length other than 17 returns -1.
            if (data.Length != 17)
            {
                return -1;
            }

            // Any character outside '0' to '9' also returns -1.
            for (int i = 0; i < data.Length; ++i)
            {
                if (data[i] < '0' || data[i] > '9')
                {
                    return -1;
                }
            }

            int total = 0;

            // Even indices 0, 2 through 16 are summed first.
            for (int i = 0; i <= data.Length - 1; i += 2)
            {
                total += data[i] - '0';
            }
            // Multiplying the whole even sum by 3 weighs each even-index digit by 3.
            total *= 3;
            // Odd indices 1, 3 through 15 are then added with weight 1.
            for (int i = 1; i <= data.Length - 1; i += 2)
            {
                total += data[i] - '0';
            }
            // The check digit brings the total up to the next multiple of 10; a total already
            // ending in 0 gives 0.
            int units = total % 10;
            if (units != 0)
            {
                return (10 - units);
            }
            // A total such as 150 gives 0, not 10, so the digit is always 0 to 9.
            return 0;
        }

        //validation en compta des factures fournisseurs
        public static async Task ValiderFactureComptaAsync(Vue_Commande_Fournisseur_List selectedItem)
        {
            // A null row gives an empty list, and then nothing is validated.
            List<Vue_Commande_Fournisseur_List> selectedItems = new List<Vue_Commande_Fournisseur_List>();
            if (selectedItem != null)
            {
                selectedItems.Add(selectedItem);
            }
            await ValiderFactureComptaAsync(selectedItems);
        }
        /// <summary>
        /// Marks as accounting-validated the supplier invoice of each selected order that is in the
        /// invoice-dispute state ("Peru" background).
        /// </summary>
        public static async Task<List<long>> ValiderFactureComptaAsync(IEnumerable<Vue_Commande_Fournisseur_List> selectedItems)
        {
            List<long> toReturn = new List<long>();

            if (selectedItems != null)
            {
                // Orders in any other state are skipped without a message.
                foreach (var item in selectedItems?.Where(si => si.Background_Color == "Peru"))
                {
                    //check si la facture existe réellement 

                    var factures_A_Valider = await DataAccessService.Current.Commande_FournisseurDataStore.GetFactureAValiderFromCommandeFournisseurAsync(item.Identifiant);

                    // Item1 tells whether an invoice was chosen and Item2 gives its identifier.
                    Tuple<bool, long> choice = new Tuple<bool, long>(false, 0);
                    // With several pending invoices the user picks one by its internal number;
                    // cancelling skips this order.
                    if (factures_A_Valider.Count() > 1)
                    {
                        // Each choice pairs the invoice identifier with its internal number.
                        List<Tuple<long, string>> choix_of_facture = factures_A_Valider.Select(fav => new Tuple<long, string>(fav.Identifiant, fav.Numero_Interne)).ToList();
                        choice = MessageBoxService.Current.ShowMessageBoxWhithChoices("Merci de choisir la facture à valider", choix_of_facture);
                    }
                    else
                    {
                        // With no invoice found the identifier is 0, and the subsequent load may
                        // return null, in which case the order is skipped.
                        choice = new Tuple<bool, long>(true, factures_A_Valider.FirstOrDefault()?.Identifiant ?? 0);
                    }

                    // Only a confirmed choice leads to an invoice load and update.
                    if (choice.Item1)
                    {
                        // The view item of the chosen invoice is loaded so its Valide_Compta flag
                        // can be set and saved.
                        Vue_Facture_Fournisseur_List fact = await DataAccessService.Current.Facture_FournisseurDataStore.GetViewItemAsync(choice.Item2);

                        if (fact == null)
                        {
                            MessageBoxService.Current.ShowMessageBoxInformation("Aucune facture à valider pour la commande " + item.Numero + ".");
                            continue;
                        }

                        // Only this flag changes on the loaded invoice.
                        fact.Valide_Compta = true;

                        // The update result decides between the success and error messages.
                        var updateResult = await DataAccessService.Current.Facture_FournisseurDataStore.UpdateEntityAsync(fact);

                        if (updateResult.Item1)
                        {
                            MessageBoxService.Current.ShowMessageBoxInformation("La facture " + fact.Numero_Interne + " a bien été validée en compta.");
                            // The chat entry is attached to the order identifier, not to the
                            // invoice.
                            await ChatGenerator.GenerateAndInsertChatAutomatic("Validation en compta", item.Identifiant, (chat, id) =>
                            {
                                chat.Commande = id;
                            });
                        }
                        else
                        {
                            MessageBoxService.Current.ShowMessageBoxInformation("Erreur lors de la sauvegarde de la facture " + fact.Numero_Interne + ". Merci de réessayer ulterieurement.");
                        }
                    }
                }
            }
            return toReturn;
        }
        /// <summary>
        /// Each returned identifier is refreshed; on this page the list comes back empty.
        /// </summary>
        protected async Task ValiderFactureComptaAsync()
        {
            IsLoading = true;
            List<long> retour = await ValiderFactureComptaAsync(SelectedItems);
            IsLoading = false;
            if (retour != null)
            {
                await retour.ForEachAsync(async x =>
                {
                    await RefreshList_UpdateItem(x);
                });
            }
        }

        //Méthode de gestion de l'envoi de mail

        /// <summary>
        /// Méthode spécifique à cette liste pour l'envoi de mail pour création de commande et test sur template avec gestion d'annulation.
        /// </summary>      
        protected async Task CreateMailAsync()
        {
            // Loading state covers the language choice, report generation and draft creation.
            IsLoading = true;
            List<long> retour = await CreateMailAsync(SelectedItems);
            IsLoading = false;
            if (retour != null)
            {
                await retour.ForEachAsync(async x =>
                {
                    await RefreshList_UpdateItem(x);
                });
            }
        }
        //envoi de la commande fournisseur par mail Outlook
        public static async Task CreateMailAsync(Vue_Commande_Fournisseur_List selectedItem)
        {
            // A null row gives an empty list, and then nothing happens.
            List<Vue_Commande_Fournisseur_List> selectedItems = new List<Vue_Commande_Fournisseur_List>();
            if (selectedItem != null)
            {
                selectedItems.Add(selectedItem);
            }
            await CreateMailAsync(selectedItems);
        }

        /// <summary>
        /// Sends one order as a PDF attachment in a draft mail in French or English, then marks the
        /// order as sent. It returns the order id so the wrapper refreshes the row.
        /// </summary>
        public static async Task<List<long>> CreateMailAsync(IEnumerable<Vue_Commande_Fournisseur_List> selectedItems)
        {
            List<long> toReturn = new List<long>();
            // Several selected rows are refused with a message.
            if (selectedItems?.Count() > 1)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Merci de ne sélectionner qu'un seul élément");
                return toReturn;
            }

            // An empty selection returns an empty list.
            Vue_Commande_Fournisseur_List selectedItem = selectedItems?.FirstOrDefault();
            if (selectedItem != null)
            {
                // Choice 1 is French; any other value produces the English report and text. A
                // cancelled dialog stops the operation.
                var EnglandFrench = MessageBoxService.Current.ShowMessageBoxWhithChoices("Merci de choisir la langue du contrat",
                                                                                             new List<Tuple<long, string>> { new Tuple<long, string>(1, "Français"),
                                                                                                                         new Tuple<long, string>(2, "Anglais") });
                if (!EnglandFrench.Item1)
                {
                    return toReturn;
                }
                // Holds the paths of the files to attach; only the generated order PDF is added.
                List<string> listattachement = new List<string>();

                string pathtempfile = string.Empty;

                //creation contract pdf et recuperation du path
                {
                    // The report receives the order identifier as its only parameter.
                    var parametres = new { Commande_Fournisseur = selectedItem.Identifiant };
                    //Création du report
                    string libelle = selectedItem.Numero;

                    //Retrait des caractères interdits
                    string invalidChars = new string(System.IO.Path.GetInvalidFileNameChars()) + new string(System.IO.Path.GetInvalidPathChars());
                    // Builds one character class from all characters not allowed in file names or
                    // paths, escaped so they are matched literally.
                    Regex invalRegStatic = new Regex(string.Format(@"[{0}]", Regex.Escape(invalidChars)));
                    // Each forbidden character becomes "-": an order number containing "/" turns
                    // that slash into a hyphen.
                    string newLibelle = invalRegStatic.Replace(libelle, "-");

                    // Choice 1 selects the French report and any other value the English one. The
                    // PDF is written to a temporary file named with the order number, an
                    // underscore and the cleaned number.
                    pathtempfile = await ReportGenerator.DownloadDocumentInTempFileAsync(await ReportGenerator.CreateAndDownloadReportDocument(EnglandFrench.Item2 == 1 ? Rapports.Commande_Fournisseur.Name : Rapports.Commande_Fournisseur_En.Name, parametres, "PDF", "FROM APP : Envoi à partir de l'APP (Commande_FournisseurPageViewModel.CreateMailAsync)", ShellViewModel.Current?.ConnectedUser?.Identifiant), selectedItem.Numero + "_" + newLibelle, "PDF");
                    listattachement.Add(pathtempfile);
                }

                // The supplier's purchase-order address is the draft recipient; a missing supplier
                // passes null.
                Vue_Fournisseur_List fournisseur = await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync(selectedItem.Fournisseur);

                string msg = string.Empty;
                // The body opens with a greeting and the order number in the chosen language.
                msg = EnglandFrench.Item2 == 1 ? @"Bonjour, <br />Vous trouverez ci - joint la commande " + selectedItem.Numero + " pour les produits suivants :<br />" : "Hello, <br /> Attached you will find the contract " + selectedItem.Numero + " for the following products:<br />";

                var detailsOfCommande_Fournisseur = await DataAccessService.Current.Commande_FournisseurDataStore.GetDetails_Commande_FournisseurAsync(selectedItem);

                // One line per order detail, with the French or English invoice label and the
                // article code.
                foreach (var item in detailsOfCommande_Fournisseur)
                {
                    msg += EnglandFrench.Item2 == 1 ? "<br /> - " + item.Libelle_Facture + " Ref KORVAL : " + item.Code_Article : "<br /> - " + item.Libelle_Facture_En + " Ref KORVAL : " + item.Code_Article;
                }
                // The body ends by asking the supplier to return the signed contract.
                msg += EnglandFrench.Item2 == 1 ? "<br /><br />Merci de nous retourner le contrat signé" : "<br /><br /> Please return the signed contract to us";

                //composition mail
                OutlookManipulator.OpenNewMailAndTestOutlookInstalled(fournisseur?.Email_Commande_Achat, ExchangeMail.MAIL_SUIVI, SuiviTags.GetTag("CDF", selectedItem.Identifiant) + " " + (selectedItem.Numero ?? string.Empty), listattachement, msg);

                // Envoye is set right after the draft is opened.
                selectedItem.Envoye = true;
                var operationreturn = await DataAccessService.Current.Commande_FournisseurDataStore.UpdateEntityAsync(selectedItem);
                if (operationreturn.Item1)
                {
                    await ChatGenerator.GenerateAndInsertChatAutomatic("Envoi par mail", operationreturn.Item2, (chat, id) =>
                    {
                        chat.Commande = id;
                    });
                }

                // The id is returned whether or not the update succeeded, so the row is refreshed
                // either way.
                toReturn.Add(selectedItem.Identifiant);

                return toReturn;
            }

            return toReturn;
        }
    }
}
