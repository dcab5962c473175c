/*
 * Runs the list page for supplier shipments, a CRUD page over Vue_Expedition_Fournisseur_List rows
 * built on CrudPageViewModel. The base class reads rows from GetAllItemsAsync, row identifiers
 * from FuncToGetIdentifier and rights from the three security keys. Add, duplicate and edit each
 * return a lazy factory for Expedition_FournisseurEditItemViewModel. Duplicate and edit first load
 * the full record from the shipment datastore. Before an edit, PossibiliteModificationAsync
 * follows each shipment content to its supplier order, the linked client order and that order's
 * invoice to collect blocking reasons. Two right-click actions follow the selected shipment to its
 * client order to email or display the delivery note (BL).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using FontAwesome.WPF;
using SelvoFen.Strings.Enums;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Achats
{
    public class Expedition_FournisseursPageViewModel : CrudPageViewModel<Vue_Expedition_Fournisseur_List>
    {
        #region Identification de l’écran

        /// <summary>
        /// Supplies the key the base page uses to tell rows apart. It is the same Identifiant that
        /// the duplicate, edit and delete steps pass to the datastore.
        /// </summary>
        public override Func<Vue_Expedition_Fournisseur_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }

        /// <summary>
        /// Indication de l’accès à la datastore permettant de récupérer l’objet souhaité
        /// </summary>
        /// <returns></returns>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            // Maps an identifier to the shipment datastore's view item, returned as object so the
            // base class can handle it without knowing its type.
            return async x => await DataAccessService.Current.Expedition_FournisseurDataStore.GetViewItemAsync(x);
        }

		
		
        #endregion

        #region Gestion des droits
        /// <summary>
        /// clé de sécurité permettant d’ajouter un nouvel objet dans l’écran
        /// </summary>
        /// <returns></returns>
        public override SecurityKeys? GetSecurityKey_Add()
        {
            // Each of the three key methods returns a fixed key. The return type is nullable, but
            // this page gives a key for add, modify and delete.
            return SecurityKeys.Expedition_Fournisseur_Ajout;
        }

        /// <summary>
        /// clé de sécurité permettant de modifier un nouvel objet dans l’écran
        /// </summary>
        /// <returns></returns>
        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Expedition_Fournisseur_Modification;
        }

        /// <summary>
        /// clé de sécurité permettant de supprimer un nouvel objet dans l’écran
        /// </summary>
        /// <returns></returns>
        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Expedition_Fournisseur_Suppression;
        }
        #endregion

        #region Gestion d’occurrences

        /// <summary>
        /// The title resource key goes to the base constructor first. EndConstructor is called only
        /// after the base has been set up.
        /// </summary>
        public Expedition_FournisseursPageViewModel() : base(ResourceKeys.Expedition_FournisseursPage_Title)
        {
            EndConstructor();
        }

        /// <summary>
        /// permet d’accéder à TOUTES les occurrences sur lequel le Fabulator va s’appuyer
        /// se fera de manière différente dans les écrans d’édition et dans les autres
        /// </summary>
        /// <returns></returns>
        protected async override Task<IEnumerable<Vue_Expedition_Fournisseur_List>>
            GetAllItemsAsync(System.Threading.CancellationToken cts)
        {
            // Loads every shipment view row in one call. The cancellation token is not passed on,
            // so a cancel does not stop this load.
            var item = await DataAccessService.Current.Expedition_FournisseurDataStore.GetViewItemsAsync();
            return item;
        }

        /// <summary>
        /// Permet d’avoir les informations pour la création d’une nouvelle occurrence
        /// </summary>
        /// <returns></returns>
        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // No data has to be fetched, so the factory is wrapped in an already completed task.
            // The edit view model is built only when the lazy value is first asked for, and it
            // gets null because there is no source record.
            return await Task<LazyViewModel<ObservableEditItemViewModel>>
                    .FromResult(
                        new LazyViewModel<ObservableEditItemViewModel>(() =>
                        {
                            return new Expedition_FournisseurEditItemViewModel(null);
                        }, false));
        }

        /// <summary>
        /// Permet d’avoir les informations pour la duplication d’une occurrence
        /// </summary>
        /// <returns></returns>	
        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Expedition_Fournisseur_List item)
        {
            // Names the properties handed to Cloner.Clone to be left out of the copy, so a
            // duplicate does not carry over the number, payment, sent and accounting-export fields
            // of the source shipment.
            List<string> proptoskip = new List<string>()
            {
                nameof(Expedition_Fournisseur.Numero),
                nameof(Expedition_Fournisseur.Paye),
				nameof(Expedition_Fournisseur.Date_Paiement),
                nameof(Expedition_Fournisseur.Envoye),
                nameof(Expedition_Fournisseur.Exporte_Sage),
            };

            // Loads the full record rather than the list row. A null row falls back to identifier
            // 0.
            var itemraw = await DataAccessService.Current.Expedition_FournisseurDataStore
                .GetViewItemAsync(item?.Identifiant ?? 0);
            // The clone is made here, before the lazy factory is created, so the factory wraps a
            // copy that already exists instead of reading the datastore again.
            var itemDuplicate = Cloner.Clone(itemraw, proptoskip);

            return await Task<LazyViewModel<ObservableEditItemViewModel>>
                .FromResult(
                    new LazyViewModel<ObservableEditItemViewModel>(() =>
                    {
                        return new Expedition_FournisseurEditItemViewModel(itemDuplicate);
                    }, false));
        }

        /// <summary>
        /// Permet d’avoir les informations pour l’édition d’une occurrence
        /// </summary>
        /// <returns></returns>
        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Expedition_Fournisseur_List item)
        {
            // Loads the full record for the row being edited; a null row gives identifier 0.
            // Unlike duplicate, the loaded record is passed on as it is.
            var itemraw = await DataAccessService.Current.Expedition_FournisseurDataStore
                .GetViewItemAsync(item?.Identifiant ?? 0);
            var itemUpdate = itemraw;

            return await Task<LazyViewModel<ObservableEditItemViewModel>>
                .FromResult(
                    new LazyViewModel<ObservableEditItemViewModel>(() =>
                    {
                        return new Expedition_FournisseurEditItemViewModel(itemUpdate);
                    }, false));
        }

        /// <summary>
        /// Process asynchrone permettant de calculer les possibles erreurs dans la modification d’une occurrence passée en paramètre
        /// </summary>
        /// <param name="listAssociations"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        protected override async Task<Tuple<Dictionary<string, int>, List<string>>> PossibiliteModificationAsync(
            Dictionary<string, int> listAssociations, List<string> listOtherReasons, Vue_Expedition_Fournisseur_List item)
        {
            // Reasons are only appended to listOtherReasons, and listAssociations is returned
            // unchanged. Each content row is checked on its own, so if two contents point to the
            // same invoiced supplier order, the same message is added twice.
            var listContenus = await DataAccessService.Current.Expedition_FournisseurDataStore
                .GetExpedition_Fournisseur_ContenusAsync(item);

            foreach (var itemContenu in listContenus)
            {
                // Récupération de Commande_Fournisseur
                var commande_fournisseur =
                    (await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemAsync(
                        itemContenu.Commande_Fournisseur ?? 0));

                // Takes the first detail line of the supplier order that carries a client order.
                // If none does, the client order lookup below receives 0.
                var detail_commande_fournisseur = (await DataAccessService.Current.Commande_FournisseurDataStore.GetDetails_Commande_FournisseurAsync(commande_fournisseur)).FirstOrDefault<Vue_Detail_Commande_Fournisseur_List>(x => x.Commande_Client.HasValue);

                var commande_client = await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(
                    detail_commande_fournisseur?.Commande_Client ?? 0);

                // The checks run only when the connected user's security group is not 1, the
                // client of the linked client order is not 503, and the supplier order was found.
                // A missing client order counts as "not 503", so the supplier-order check still
                // runs.
                if (ShellViewModel.Current.ConnectedUser.Security_Group != 1
                    && commande_client?.Client != 503
                    && commande_fournisseur != null)
                {
                    // An invoiced supplier order blocks the edit at once. The client invoice is
                    // then not looked at for this content.
                    if (commande_fournisseur.MappedInformation_Facturee)
                    {
                        listOtherReasons.Add(
                            "Modification impossible car une commande fournisseur rattachée à cette expedition fournisseur à été facturée.");
                    }
                    else if (commande_client != null)
                    {
                        // Follows the client order to its invoice through the first invoice detail
                        // line only. Any later detail lines are not checked.
                        var detailsFacture = await DataAccessService.Current.Commande_ClientDataStore
                            .GetDetails_Facture_ClientAsync(commande_client);

                        var facture = await DataAccessService.Current.Facture_ClientDataStore
                            .GetViewItemAsync(detailsFacture?.FirstOrDefault()?.Facture_Client);

                        // Only an invoice whose Exporte_Sage is true adds a reason. A missing
                        // invoice or a null flag adds none.
                        if (facture?.Exporte_Sage == true)
                        {
                            listOtherReasons.Add(
                                "Modification impossible car une commande client rattachée à cette expedition fournisseur à été facturée et envoyée en compta.");
                        }
                    }
                }
            }

            return new Tuple<Dictionary<string, int>, List<string>>(listAssociations, listOtherReasons);
        }

        /// <summary>
        /// Process asynchrone permettant de supprimer une occurrence passée en paramètre
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        protected async override Task<bool?> DeleteAsync(Vue_Expedition_Fournisseur_List item)
        {
            // Returns the datastore's nullable result without changes. The row's Identifiant is
            // read without a null check.
            return await DataAccessService.Current.Expedition_FournisseurDataStore.DeleteEntityAsync(item.Identifiant);
        }
        #endregion

        #region Actions supplémentaires

        /// <summary>
        /// Each entry pairs a label, an icon and an action. The async lambdas return at their first
        /// await, so the menu does not wait for the send or the report to finish.
        /// </summary>
        protected override List<Tuple<string, FontAwesome.WPF.FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            return new List<Tuple<string, FontAwesome.WPF.FontAwesomeIcon, Action<object>, bool?>>()
            {
                GenerateActionSupplementaire(
                    "Envoyer le BL",
                    FontAwesomeIcon.PaperPlane,
                    async x =>  await SendBLAsync(),
                    true),
                GenerateActionSupplementaire(
                    "Afficher le BL",
                    FontAwesomeIcon.FilePdfOutline,
                    async x => await AfficherBLAsync(),
                    true)
            };
        }

        /// <summary>
        /// Fonction permettant d'envoyer le BL au client par email
        /// </summary>
        /// <returns></returns>
        protected async Task SendBLAsync()
        {
            // Every lookup in the chain below is guarded. A missing selection, supplier order or
            // detail line ends the method with no message, while a missing client or email does
            // show a message.
            if (SelectedItem != null)
            {
                var commande = await DataAccessService.Current.Commande_FournisseurDataStore
                    .GetViewItemAsync(((Expedition_Fournisseur)SelectedItem)?.Commande_Fournisseur ?? 0);

                if (commande != null)
                {
                    // Takes the first detail line of the supplier order without filtering. Display
                    // instead takes the first line whose article is merchandise, so the two
                    // actions can reach different client orders.
                    var item = (await DataAccessService.Current.Commande_FournisseurDataStore
                            .GetDetails_Commande_FournisseurAsync(commande))
                        .FirstOrDefault();

                    if (item != null)
                    {
                        var commndec = await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(
                            item?.Commande_Client ?? 0);

                        // A missing client order gives identifier 0 here, which then shows as "no
                        // client" below.
                        var client = await DataAccessService.Current.ClientDataStore.GetViewItemAsync(
                            commndec?.Client ?? 0);

                        if (client != null)
                        {
                            if (!string.IsNullOrEmpty(client.Email_Bon_Livraison_Client))
                            {
                                // Nothing is sent unless the user confirms. The question shows the
                                // shipment number and the client's company name.
                                if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse(
                                            "Souhaitez-vous rééllement envoyer le BL la commande " + ((Expedition_Fournisseur)SelectedItem).Numero +
                                            " au client " + client.Raison_Sociale + " ?",
                                            true))
                                {
                                    // The bool returned by the send call chooses between the error
                                    // message and the success message.
                                    if (!await DataAccessService.Current.Commande_ClientDataStore
                                            .SendBLCommandeAsync(commndec))
                                    {
                                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur dans l'envoi de votre BL, contactez votre administrateur.", true);
                                    }
                                    else
                                    {
                                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Votre BL a bien été envoyé.", true);
                                    }
                                }
                            }
                            else
                            {
                                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucun email pour l'envoi des commandes de vente renseignée, veuillez aller renseigner une adresse au préalable.", true);
                            }
                        }
                        else
                        {
                            MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucun client à votre commande, envoi impossible.", true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fonction permettant d'afficher le BL du côté du PDF
        /// </summary>
        /// <returns></returns>
        protected async Task AfficherBLAsync()
        {
            if (SelectedItem != null)
            {
                var commande = await DataAccessService.Current.Commande_FournisseurDataStore
                    .GetViewItemAsync(((Expedition_Fournisseur)SelectedItem)?.Commande_Fournisseur ?? 0);

                if (commande != null)
                {
                    // Keeps only detail lines where MappedInformation_Article_IsNotMarchandise is
                    // false, so the client order is found through a merchandise line.
                    var item = (await DataAccessService.Current.Commande_FournisseurDataStore
                            .GetDetails_Commande_FournisseurAsync(commande))
                        .Where(x => x.MappedInformation_Article_IsNotMarchandise == false)
                        .FirstOrDefault();

                    if (item != null)
                    {
                        var commndec = await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(
                            item?.Commande_Client ?? 0);

                        if (commndec != null)
                        {
                            // Opens the client delivery note report for the client order's
                            // identifier, not the shipment's.
                            await ReportingService.Current.ShowReportAsync(
                                Enums.Rapports.Bon_Livraison_Client, false, commndec.Identifiant);
                        }
                        else
                        {
                            // Only a missing client order gets a flyout. A missing supplier order
                            // or a missing merchandise line ends the method with no message.
                            FlyoutService.Current.ShowFlyout("Attention","Erreur lors de la récupération de la commande client liée.");
                        }
                    }
                }

            }
        }
        #endregion
    }
}
