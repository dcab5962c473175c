/*
 * Drives the client invoice list page on top of a generic CRUD page base. It supplies the base
 * with the identifier selector, item loader, security keys, legend and list query, and it gates
 * add, duplicate and edit behind the accounting billing-authorization check. Three context-menu
 * actions add more behavior: cancelling one invoice by building a pre-filled credit note, sending
 * payment reminders as Outlook drafts with PDF attachments, and toggling paid state. A
 * subscription on SelectedItem switches the print report according to the selected invoice's
 * client export flag. The public reminder and payment methods take an explicit selection and
 * return whether the list should be reloaded, and their parameterless wrappers pass SelectedItems
 * and call SearchCommandAsync(true) on true.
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
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using SelvoFen.Reports;
using SelvoFen.Strings.Enums;
using ReactiveUI;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes
{
    using Constants = SelvoFen.Constants;
    /// <summary>
    /// Rows are Vue_Facture_Client_List view items, and the base page calls the overrides below to
    /// load, identify, secure and act on them.
    /// </summary>
    public class Factures_ClientPageViewModel : CrudPageViewModel<Vue_Facture_Client_List>
    {
        /// <summary>
        /// Rows are matched by their Identifiant value.
        /// </summary>
        public override Func<Vue_Facture_Client_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }

        /// <summary>
        /// Loads a single item from the invoice data store by identifier and returns it as object
        /// to fit the base signature.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            return async x => await DataAccessService.Current.Facture_ClientDataStore.GetViewItemAsync(x);
        }

        /// <summary>
        /// This override and the next two each map one CRUD operation to its own invoice feature
        /// key: create, modify and delete.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Feature_Factures_Client_Creer;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Feature_Factures_Client_Modifier;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Feature_Factures_Client_Supprimer;
        }

        /// <summary>
        /// Passes the page title resource key and Facture_Client as the initial print report, which
        /// the selection subscription below may replace.
        /// </summary>
        public Factures_ClientPageViewModel() : base(ResourceKeys.Factures,
            Rapports.Facture_Client)
        {
            this.WhenAnyValue(x => x.SelectedItem)
                .Subscribe(async x =>
                {
                    // With no selection the cast yields null and null is passed as the client.
                    // When the lookup returns null, or Export is null, isclientexport ends up
                    // null.
                    var isclientexport = (await DataAccessService.Current.ClientDataStore.GetViewItemAsync(((Facture_Client)x)?.Client))?.Export;
                    // Only an explicit true selects the _En report. False, null or a missing
                    // client fall back to the standard invoice report.
                    if (isclientexport ?? false)
                    {
                        RapportImpression = Rapports.Facture_Client_En;
                    }
                    else
                    {
                        RapportImpression = Rapports.Facture_Client;
                    }
                });

            EndConstructor();
        }

        /// <summary>
        /// Adds four legend entries in this order, each label paired with its row color.
        /// </summary>
        public async override void SetLegende()
        {
            AddLegende("Payée", Brushes.LightBlue);
            AddLegende("Exortée Sage", Brushes.LightGreen);
            AddLegende("Echéance Proche", Brushes.Yellow);
            AddLegende("Délai Dépassé", Brushes.Tomato);
        }

        /// <summary>
        /// Loads every invoice view row, drops proforma ones and strips the time part from the
        /// three dates, so 12/03 14:30 becomes 12/03 00:00. The Select changes the fetched objects
        /// in place and runs lazily, each time the sequence is enumerated. Running it again does
        /// nothing further, because the dates are already at midnight.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Facture_Client_List>?> GetAllItemsAsync(CancellationToken cts)
        {
            return (await DataAccessService.Current.Facture_ClientDataStore.GetViewItemsAsync())
                .Where(x => !x.Proforma)
                .Select(x =>
                {
                    // Null due and payment dates stay null, and only present values are truncated.
                    x.Date_Echeance = x.Date_Echeance?.Date;
                    x.Date_Facture = x.Date_Facture.Date;
                    x.Date_Paiement = x.Date_Paiement?.Date;
                    return x;
                });
        }

        /// <summary>
        /// When billing is not authorized, a flyout is shown and null is returned, so the base gets
        /// no editor. Otherwise it returns a lazy wrapper around an empty invoice editor.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>?> AddAsync()
        {
            if (!(await DataAccessService.Current.Date_Blocage_Factures_AchatDataStore.GetAutorisationFacturationAsync()))
            {
                FlyoutService.Current.ShowFlyout("Attention", "Facturation bloquée par la comptabilité, merci de réessayer plus tard.");
                return null;
            }

            // The editor is only built when the lazy wrapper invokes the factory. Task.FromResult
            // just wraps the already created wrapper.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Facture_ClientEditItemViewModel(), false));
        }

        /// <summary>
        /// Uses the same authorization gate as add, then opens an editor on a copy of the full
        /// invoice.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>?> DuplicateAsync(Vue_Facture_Client_List item)
        {
            if (!(await DataAccessService.Current.Date_Blocage_Factures_AchatDataStore.GetAutorisationFacturationAsync()))
            {
                FlyoutService.Current.ShowFlyout("Attention", "Facturation bloquée par la comptabilité, merci de réessayer plus tard.");
                return null;
            }

            // These property names are passed to Cloner.Clone as properties to skip, so the copy
            // does not carry over the number, payment, sent or Sage-export state.
            var proptoskip = new List<string>() { "Numero", "Paye", "Date_Paiement", "Envoye", "Exporte_Sage" };

            // Reloads the full entity by identifier instead of cloning the list row. A null item
            // gives identifier 0.
            var itemToCopy = await DataAccessService.Current.Facture_ClientDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            Facture_Client itemDuplicate = Cloner.Clone(itemToCopy, proptoskip);

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
            {
                return new Facture_ClientEditItemViewModel(itemDuplicate);
            },
            false));
        }

        /// <summary>
        /// Editing passes the gate when billing is authorized or when the user holds this
        /// post-blocking key. For example, authorized = false with testsecu = true still continues.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>?> EditAsync(Vue_Facture_Client_List item)
        {
            var testsecu = SecurityService.Current.GetSecurity(SecurityKeys.Factures_Client_Modification_Post_Annulation_Bloquage_Comptabilite);
            if (!(await DataAccessService.Current.Date_Blocage_Factures_AchatDataStore.GetAutorisationFacturationAsync()) && !testsecu)
            {
                FlyoutService.Current.ShowFlyout("Attention", "Facturation bloquée par la comptabilité, merci de réessayer plus tard.");
                return null;
            }

            // The entity is reloaded by identifier, and the null-forgiving operator passes the
            // result on as non-null.
            var itemUpdate = await DataAccessService.Current.Facture_ClientDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Facture_ClientEditItemViewModel(itemUpdate!),
            false));
        }

        /// <summary>
        /// Returns the data store's delete result unchanged.
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Facture_Client_List item)
        {
            var result = await DataAccessService.Current.Facture_ClientDataStore.DeleteEntityAsync(item.Identifiant);
            return result;
        }

        /// <summary>
        /// An invoice exported to Sage gets an extra blocking reason added to listOtherReasons. The
        /// associations dictionary is returned untouched.
        /// </summary>
        protected override async Task<Tuple<Dictionary<string, int>, List<string>?>> PossibiliteModificationAsync(Dictionary<string, int> listAssociations, List<string>? listOtherReasons, Vue_Facture_Client_List item)
        {
            if (item.Exporte_Sage)
            {
                listOtherReasons.Add("Modification impossible car cette facture a été validée dans Sage.");
            }
            return new Tuple<Dictionary<string, int>, List<string>?>(listAssociations, listOtherReasons);
        }

        /// <summary>
        /// Adds a "Paiement dans Sage" count of 1 when the invoice is exported. It then adds the
        /// count of linked client credit-note contents unconditionally, with 0 when the query
        /// returns null. Dictionary.Add throws on an existing key, so neither label may already be
        /// present in listAssociations.
        /// </summary>
        protected override async Task<Dictionary<string, int>?> PossibiliteSuppressionAsync(Dictionary<string, int>? listAssociations, Vue_Facture_Client_List item)
        {
            if (item.Exporte_Sage)
            {
                listAssociations.Add("Paiement dans Sage", 1);
            }

            var avcc = await DataAccessService.Current.Facture_ClientDataStore.GetDetails_Avoir_ClientAsync(item);
            listAssociations.Add("Avoir Client Contenu(s)", (avcc != null) ? avcc.Count() : 0);

            return listAssociations;
        }

        /// <summary>
        /// Each action ignores its argument and works on the page's current SelectedItems. The
        /// trailing true is passed through to GenerateActionSupplementaire.
        /// </summary>
        protected override List<Tuple<string, FontAwesomeIcon, Action<object?>, bool?>>? GetActionsSupplementairesMenuClicDroit()
        {
            return new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>
            {
                GenerateActionSupplementaire("Annuler 100%", FontAwesomeIcon.CircleOutlineNotch, async (x) => await AnnulerAsync(), true),
                GenerateActionSupplementaire("Relance Client", FontAwesomeIcon.Phone, async (x) => await RelanceClientAsync(), true),
                GenerateActionSupplementaire("Affecter paiement", FontAwesomeIcon.Phone, async (x) => await AffecterPaiementAsync(), true),
            };
        }

        /// <summary>
        /// Builds a credit note covering one whole invoice and navigates to its editor. Nothing is
        /// saved here, so saving is left to the displayed editor.
        /// </summary>
        protected async Task AnnulerAsync()
        {
            //vérification blocage globale de la facturation
            if (!(await DataAccessService.Current.Date_Blocage_Factures_AchatDataStore.GetAutorisationFacturationAsync()))
            {
                FlyoutService.Current.ShowFlyout("Attention", "Facturation bloquée par la comptabilité, merci de réessayer plus tard.");
                return;
            }

            // A null selection does nothing, and more than one invoice is refused. An empty
            // selection skips the loop, and loading is set and then cleared.
            if (SelectedItems != null)
            {
                if (SelectedItems.Count() > 1)
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Merci de ne sélectionner qu'une facture à annuler.");
                    return;
                }

                IsLoading = true;

                foreach (var item in SelectedItems)
                {
                    //récupération des infos de bases pour générer l'Avoir, client, date, commentaire
                    var newavc = new Avoir_ClientEditItemViewModel();
                    // The credit-note editor must finish loading first, because the client is
                    // looked up in its List_Client.
                    await newavc.WaitUntilEndOfLoadingAsync(true);

                    //Client
                    newavc.Client.Value = newavc.List_Client.FirstOrDefault(x => x.Identifiant == item.Client);
                    //Date
                    newavc.Date_Avoir.Value = DateTime.Today;
                    //Commentaire
                    newavc.Commentaire.Value = "Annulation Facture " + item.Numero + " pour refacturation";

                    //on boucle pour générer les contenus
                    var _details_fact = await DataAccessService.Current.Facture_ClientDataStore.GetDetails_Facture_ClientAsync(item);

                    // One credit-note content item is created per invoice detail line returned for
                    // the selected invoice.
                    await _details_fact.ForEachAsync(async detail_fact =>
                    {
                        var newavcc = new Avoir_Contenu_ClientItemViewModel();
                        // Waits on the credit-note editor's loading before the content item's
                        // lists are read.
                        await newavc.WaitUntilEndOfLoadingAsync(true);

                        //Facture_Client
                        newavcc.Facture_Client = newavcc.List_Facture_Client.FirstOrDefault(x => x.Identifiant == detail_fact.Facture_Client);
                        //on recupère les details via la classe pour initialiser les quantités. toCorriger, emballages
                        await newavcc.LoadDetails_FactureAsync(newavcc.Facture_Client);

                        //Detail_Facture_Client
                        newavcc.Detail_Facture_Client = newavcc.List_Detail_Facture_Client.Where(x => x.Identifiant == detail_fact.Identifiant).FirstOrDefault();

                        // Polls every 20 ms until Quantite_Corrige becomes non-zero, treating null
                        // as 0, or until 10000 ms have passed. That is at most 500 polls. After a
                        // timeout the content item is added anyway.
                        int timespent = 0;
                        while ((newavcc.Quantite_Corrige ?? 0) == 0 && timespent < 10000)
                        {
                            await Task.Delay(20);
                            timespent += 20;
                        }

                        newavc.Avoir_Contenu_Clients.TryToAdd(newavcc);
                    }, false);

                    //on remet à 0 toutes les quantités à corrigé sinon on dépasse parfois la quantité à corriger (mise à jour du champ liée au changement de quantité à corrigé de l'avoir contenu
                    foreach (var itemavcc in newavc.Avoir_Contenu_Clients)
                    {
                        itemavcc.Quantite_Corrige = 0;
                    }


                    // Loading is cleared before navigation is awaited. It is cleared once more
                    // after the loop for the empty-selection path.
                    IsLoading = false;

                    //nav automatique pour affichage
                    await (new LazyViewModel<Avoir_ClientEditItemViewModel>(() => newavc)).AutoNavigateAsync();
                }
                IsLoading = false;
            }
        }

        #region Relance

        /// <summary>
        /// Returns true to ask the caller to reload the list. This happens after a save attempt, a
        /// payer-account mismatch or a cancelled dialog, and also after any exception, which is
        /// caught and shown before reaching the final return true. Returns false for a null
        /// selection, a selection containing a paid invoice or a declined dispute warning.
        /// </summary>
        public async Task<bool> RelanceClientAsync(IEnumerable<Vue_Facture_Client_List>? selectedItems)
        {
            try
            {
                if (selectedItems != null)
                {
                    //test si compte payeur est le même
                    var testcomptepayeur = true;
                    // The first client's Compte_Payeur becomes the reference and each later one is
                    // compared to it. Accounts A, A, B give false. If the first account is the
                    // empty string, the next client's account becomes the reference instead.
                    var comptepayeur = string.Empty;
                    foreach (var item in selectedItems)
                    {
                        var client = await DataAccessService.Current.ClientDataStore.GetViewItemAsync(item.Client);

                        if (comptepayeur != string.Empty)
                        {
                            testcomptepayeur = testcomptepayeur && client.Compte_Payeur == comptepayeur;
                        }
                        else
                        {
                            comptepayeur = client.Compte_Payeur;
                        }
                    }

                    if (testcomptepayeur == false)
                    {
                        MessageBoxService.Current.ShowMessageBoxInformation("Merci de sélectionner uniquement des factures du même compte payeur.");
                        return true;
                    }

                    //test si paiement est pas fait pour chaque item
                    if (!selectedItems.Any(si => si.Paye))
                    {
                        //test si en litige pour prévenir
                        bool testvue = true;
                        // Lists the disputed invoice numbers joined with commas. Answering no ends
                        // the method with false.
                        if (selectedItems.Any(si => si.MappedInformation_Litige_En_Cours))
                        {
                            testvue = MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Les factures " + String.Join(",", selectedItems.Where(fc => fc.MappedInformation_Litige_En_Cours).Select(fc => fc.Numero)) + " sont en cours de litige, voulez vous quand même continuer?");
                        }

                        if (testvue)
                        {
                            // Opens the reminder dialog on the selection. Its Result, Identifiant,
                            // Commentaire and Type_Relance drive everything below.
                            var returnOfWindow = Window_Displayer_Service.Current.Get<RelanceFactureViewModel>(Window_Displayer_Service_Keys.Factures_Relance, selectedItems);

                            if (!returnOfWindow.Result)
                            {
                                return true;
                            }

                            IsLoading = true;

                            //on génère la relance
                            var itemRelanceDb = await ((IDataStore<Relance, Vue_Relance_List>)DataAccessService.Current.RelanceDataStore).GetItemAsync(returnOfWindow.Identifiant);
                            var newrelance = itemRelanceDb ?? new Relance();

                            if ((newrelance?.Identifiant ?? 0) == 0)
                            {
                                newrelance.Date_Saisie = DateTime.Now;
                                newrelance.Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant;
                            }

                            newrelance.Commentaire = returnOfWindow.Commentaire;
                            newrelance.Type_Relance = returnOfWindow.Type_Relance;

                            Tuple<bool, long> result;

                            // A new reminder is inserted, linked to each invoice and mailed. An
                            // existing one is only updated with the comment and type, with no new
                            // links and no email.
                            if (newrelance.Identifiant == 0)
                            {
                                // On success, result.Item2 serves as the new reminder's identifier
                                // for the invoice links and the mail subject tag.
                                result = await ((IDataStore<Relance, Vue_Relance_List>)DataAccessService.Current.RelanceDataStore).AddEntityAsync(newrelance);

                                if (result.Item1)
                                {
                                    //génération des rinfos pour rattachement dans les mails
                                    var mailto = string.Empty;
                                    var mailtor = string.Empty;
                                    var client = string.Empty;

                                    // For each invoice, this loop writes the link record and
                                    // collects payer contact emails, client names and the
                                    // representative's email into semicolon-joined strings.
                                    foreach (var item in selectedItems)
                                    {
                                        //on fait l'association à chaque facture
                                        var clientview = await DataAccessService.Current.ClientDataStore.GetViewItemAsync(item.Client);

                                        var newrfc = new Relance_Facture_Client();
                                        newrfc.Facture_Client = item.Identifiant;
                                        newrfc.Relance = result.Item2;

                                        var resultassocitem = await DataAccessService.Current.Relance_Facture_ClientDataStore.AddItemAsync(newrfc);

                                        // A failed link is reported, but the loop and the email
                                        // still go ahead.
                                        if (!resultassocitem.Item1)
                                        {
                                            MessageBoxService.Current.ShowMessageBoxInformation("Erreur de sauvegarde de la relance auprès de la facture " + item.Numero + ". Merci de contacter l'administrateur système.");
                                        }

                                        //on génère la liste de mails du compte payeur
                                        var payeur = await DataAccessService.Current.ClientDataStore.GetWithCode(clientview.Compte_Payeur);
                                        var contacts = (await DataAccessService.Current.ContactDataStore.GetContactsOfEntrepriseAsync(payeur?.Identifiant)).Where(c => !c.Parti && c.Email != null);

                                        if (contacts != null)
                                        {
                                            // Contacts with Service 7 are all added. Otherwise
                                            // only the first remaining contact is used. Duplicates
                                            // are avoided by a substring test on the joined
                                            // string, so adding a@x and then b@x gives "a@x;b@x",
                                            // and a repeated a@x adds nothing.
                                            if (contacts.Where(con => con.Service == 7).Any())
                                            {
                                                foreach (var acc in contacts != null ? contacts.Where(con => con.Service == 7) : contacts)
                                                {
                                                    mailto += mailto.Contains(acc.Email) ? string.Empty : (mailto == string.Empty) ? acc.Email : ";" + acc.Email;
                                                }
                                            }
                                            else
                                            {
                                                var ac = contacts?.FirstOrDefault();
                                                if (ac is not null)
                                                {
                                                    mailto += mailto.Contains(ac.Email) ? string.Empty : (mailto == string.Empty) ? ac.Email : ";" + ac.Email;
                                                }
                                            }
                                        }

                                        // Client display names are gathered with the same joining
                                        // rule, for use in the representative message.
                                        client += client.Contains(item.MappedInformation_Client) ? string.Empty : (client == string.Empty) ? item.MappedInformation_Client : ";" + item.MappedInformation_Client;

                                        var salarie = await DataAccessService.Current.SalarieDataStore.GetViewItemAsync(clientview?.Salarie_Representant);
                                        // Representative emails are gathered for the sales-rep
                                        // variant. A missing representative or professional email
                                        // is skipped.
                                        if (!string.IsNullOrEmpty(salarie?.Email_Pro))
                                        {
                                            mailtor += mailtor.Contains(salarie.Email_Pro) ? string.Empty : (mailtor == string.Empty) ? salarie.Email_Pro : ";" + salarie.Email_Pro;
                                        }
                                    }

                                    // Null sends the standard client letter to the payer contacts,
                                    // and true sends the representative letter to mailtor. False
                                    // matches neither branch, so the reminder and links are saved
                                    // but no email is opened.
                                    if (newrelance.Type_Relance == null)
                                    {
                                        #region relance client standard

                                        var msg = string.Empty;

                                        msg = @"Madame, Monsieur, <br />
                                    <br />
                                                        Sauf erreur ou omission de notre part, le paiement de la ou des factures suivantes ne nous est pas parvenu :<br />
                                     <br />";

                                        //on ajoute les bons commentaires
                                        foreach (var item in selectedItems)
                                        {
                                            // Each line shows the number, the dd/MM/yyyy date, the
                                            // TTC total rounded to 2 decimals in "N" format and
                                            // the due date. A missing due date makes .Value throw
                                            // InvalidOperationException, which the outer catch
                                            // reports.
                                            msg += "- Facture " + item.Numero + " du " + item.Date_Facture.ToString("dd/MM/yyyy") + " d'un montant de " + Math.Round(item.Total_TTC.GetValueOrDefault(), 2).ToString("N") + "€ TTC arrivant à échéance le " + item.Date_Echeance!.Value.ToString("dd/MM/yyyy") + " <br />";
                                        }

                                        msg += @"<br /> Nous vous prions de bien vouloir procéder à son règlement dans les meilleurs délais. Si toutefois, vous aviez un souci sur cette facture, n’hésitez pas à nous envoyer votre réclamation. <br />Si par ailleurs votre paiement venait à nous parvenir avant la réception de la présente, nous vous saurions gré de ne pas en tenir compte. <br /> Vous remerciant de faire le nécessaire et restant à votre entière disposition pour toute question, nous vous prions d'agréer, Madame, Monsieur, l'expression de nos salutations distinguées.";

                                        //génération de chaque rapport et envoi en pj de chaque facture concernée
                                        var attachments = new List<string>();
                                        // One PDF of the Facture_Client report is generated per
                                        // invoice and saved to a temp file named after the invoice
                                        // number. Attachments follow the selection order.
                                        foreach (var item in selectedItems)
                                        {
                                            var identifiant = new ReportIdentifiantEntityDTO<long>(item.Identifiant);
                                            var filename = await ReportGenerator.DownloadDocumentInTempFileAsync(await ReportGenerator.CreateAndDownloadReportDocument(Rapports.Facture_Client.Name, identifiant, "PDF", "FROM APP : Envoi à partir de l'APP (Factures_ClientPageViewModel.RelanceClientAsync)", ShellViewModel.Current?.ConnectedUser?.Identifiant), item.Numero);
                                            attachments.Add(filename);
                                        }

                                        // Opens an Outlook draft to the collected payer emails.
                                        // The subject is prefixed with the tag built from "RLC"
                                        // and the new reminder identifier.
                                        OutlookManipulator.OpenNewMailAndTestOutlookInstalled(mailto, ExchangeMail.MAIL_SUIVI, Constants.SuiviTags.GetTag("RLC", result.Item2) + "Relance Règlement Facture", attachments, msg);

                                        #endregion
                                    }
                                    else if (newrelance.Type_Relance == true)
                                    {
                                        #region relance représentant

                                        var msg = string.Empty;

                                        // Names the client string gathered above, which may hold
                                        // several names joined with semicolons.
                                        msg = @"Bonjour, <br /><br />" +
                                            $"Merci de relancer le client { client } pour le paiement des factures suivantes :<br />" +
                                            "<br />";

                                        foreach (var item in selectedItems)
                                        {
                                            msg += "- Facture " + item.Numero + " du " + item.Date_Facture.ToString("dd/MM/yyyy") + " d'un montant de " + Math.Round(item.Total_TTC.GetValueOrDefault(), 2).ToString("N") + "€ TTC arrivant à échéance le " + item.Date_Echeance!.Value.ToString("dd/MM/yyyy") + " <br />";
                                        }

                                        msg += @"<br /> Le client a déjà été relancé plusieurs fois par le service comptabilité sans succès.";

                                        var attachments = new List<string>();
                                        foreach (var item in selectedItems)
                                        {
                                            var identifiant = new ReportIdentifiantEntityDTO<long>(item.Identifiant);
                                            var filename = await ReportGenerator.DownloadDocumentInTempFileAsync(await ReportGenerator.CreateAndDownloadReportDocument(Rapports.Facture_Client.Name, identifiant, "PDF", "FROM APP : Envoi à partir de l'APP (Factures_ClientPageViewModel.RelanceClientAsync)", ShellViewModel.Current?.ConnectedUser?.Identifiant), item.Numero);
                                            attachments.Add(filename);
                                        }

                                        // Sent to the representatives' emails, which stay empty
                                        // when no representative has a professional email.
                                        OutlookManipulator.OpenNewMailAndTestOutlookInstalled(mailtor, ExchangeMail.MAIL_SUIVI, Constants.SuiviTags.GetTag("RLC", result.Item2) + "Relance Règlement Facture", attachments, msg);

                                        #endregion
                                    }
                                }
                                else
                                {
                                    MessageBoxService.Current.ShowMessageBoxInformation("Erreur de sauvegarde de la relance. Réessayez plus tard ou contacter l'administrateur système.");
                                }
                            }
                            else
                            {
                                // This path only updates the comment and type of the existing
                                // reminder.
                                result = await ((IDataStore<Relance, Vue_Relance_List>)DataAccessService.Current.RelanceDataStore).UpdateEntityAsync(newrelance);

                                if (!result.Item1)
                                {
                                    MessageBoxService.Current.ShowMessageBoxInformation("Erreur de sauvegarde de la mise à jour de la relance. Réessayez plus tard ou contacter l'administrateur système.");
                                }
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        MessageBoxService.Current.ShowMessageBoxInformation("Merci de sélectionner uniquement des factures impayées.");
                        return false;
                    }
                }
                else
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Merci de sélectionner une facture.");
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Une erreur est survenue : " + ex.Message + System.Environment.NewLine + "Contactez votre Administarteur.");
            }
            finally
            {
                // Runs on every exit, including early returns and caught exceptions.
                IsLoading = false;
            }

            return true;
        }

        /// <summary>
        /// Reloads the list only when the worker returns true.
        /// </summary>
        protected async Task RelanceClientAsync()
        {
            if (this.SelectedItems != null)
            {
                if (await RelanceClientAsync(this.SelectedItems))
                {
                    await SearchCommandAsync(true);
                }
            }
        }

        #endregion

        #region Affecter paiement

        /// <summary>
        /// Toggles payment on each selected invoice. A paid one loses its date and becomes unpaid,
        /// while an unpaid one asks for a payment date and becomes paid, so a mixed selection
        /// toggles both ways. Each successful update adds an automatic chat entry. Any exception is
        /// caught silently, and the method still returns true, which reloads the list.
        /// </summary>
        public async Task<bool> AffecterPaiementAsync(IEnumerable<Vue_Facture_Client_List>? selectedItems)
        {
            try
            {
                if (selectedItems != null)
                {
                    foreach (var item in selectedItems)
                    {
                        if (item.Paye)
                        {
                            item.Date_Paiement = null;
                            item.Paye = false;
                            // The view row object itself is passed to the entity data store's
                            // update.
                            var result = await ((IDataStore<Facture_Client, Vue_Facture_Client_List>)DataAccessService.Current.Facture_ClientDataStore).UpdateEntityAsync(item);

                            if (result.Item1)
                            {
                                // result.Item2 is assigned to the chat's Facture field.
                                await ChatGenerator.GenerateAndInsertChatAutomatic("Suppression Paiement", result.Item2, (chat, id) => chat.Facture = id);
                            }
                        }
                        else
                        {
                            // One date dialog opens per unpaid invoice. Cancelling it leaves only
                            // that invoice unchanged.
                            var ask1DateViewModel = new AskDatesWindowViewModel("Merci de saisir la date de paiement", true);
                            await ask1DateViewModel.ShowTheWindow();

                            if (ask1DateViewModel.Result)
                            {
                                // Date_Debut of the dialog becomes the payment date.
                                item.Date_Paiement = ask1DateViewModel.Date_Debut;
                                item.Paye = true;
                                var result = await ((IDataStore<Facture_Client, Vue_Facture_Client_List>)DataAccessService.Current.Facture_ClientDataStore).UpdateEntityAsync(item);

                                if (result.Item1)
                                {
                                    await ChatGenerator.GenerateAndInsertChatAutomatic("Affectation Paiement", result.Item2, (chat, id) => chat.Facture = id);
                                }
                            }
                        }
                    }
                }
                else
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Merci de sélectionner une facture.");
                    return false;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Clears the loading flag on every exit, though this method never sets it.
                IsLoading = false;
            }

            return true;
        }

        /// <summary>
        /// Reloads the list only when the worker returns true.
        /// </summary>
        protected async Task AffecterPaiementAsync()
        {
            if (this.SelectedItems != null)
            {
                if (await AffecterPaiementAsync(this.SelectedItems))
                {
                    await SearchCommandAsync(true);
                }
            }
        }

        #endregion
    }
}
