/*
 * View model for creating or editing a financial release drawn on a dollar envelope. It loads the
 * selectable envelopes and the dollar reservations tied to the release, then sets validation rules
 * on the editable fields. On save it adds or updates the entity through the data store. When the
 * save was an add, it composes a notice whose form and delivery depend on the envelope's Banque
 * value. After every save it links each loaded reservation to the saved identifier, may set its
 * payment date, and writes it back.
 */
using ReactiveUI.Fody.Helpers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Extensions;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using SelvoFen.Constants;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Binds each column of Deblocage_Financier_Enveloppe to a VerificationField. The base class
    /// receives the identifier selector, the create and update title keys and the Libelle selector
    /// used for display.
    /// </summary>
    public class Deblocage_Financier_EnveloppeEditItemViewModel : ObservableEditItemViewModel<Deblocage_Financier_Enveloppe>
    {
        /// <summary>
        /// Both arguments are optional. With a null item, the lookups in Initialize_4 fall back to
        /// identifier 0 and to no selected envelope.
        /// </summary>
        public Deblocage_Financier_EnveloppeEditItemViewModel(Deblocage_Financier_Enveloppe item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Deblocage_Financier_Enveloppe_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Deblocage_Financier_Enveloppe_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            Montant = new();
            Date_Deblocage = new();
            Enveloppe_Dollar = new();
            Exclu_Credit = new();
            // Called only after all six fields have been created, so whatever it does finds none
            // of them null.
            EndConstructor();
        }

        #region Chat


        /// <summary>
        /// Returns the chat views that the CHAT store holds for this release.
        /// </summary>
        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Deblocage_Financier_Enveloppe item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfDeblocage_Financier_EnveloppeAsync(item);
        }

        /// <summary>
        /// Set the foreign key for the chat
        /// </summary>
        /// <param name="chat"></param>
        /// <param name="identifier"></param>
        /// <returns>Return true if any spcific action occured</returns>
        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {

            // A null chat is skipped silently.
            if (chat != null)
            {
                chat.Deblocage_Financier_Enveloppe = identifier;

            }

            // Returns true whether or not a chat was given.
            return true;
        }

        #endregion

        #region Laps
        /// <summary>
        /// Returns the FILE_LAPS views that the store holds for this release.
        /// </summary>
        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync (Deblocage_Financier_Enveloppe item)
        {
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfDeblocage_Financier_EnveloppeAsync(item);
        }


        #region Save == external and not automatic synchro
        /// <summary>
        /// Writes the release identifier into the given FILE_LAPS record's foreign key, whatever
        /// that record's parameter name suggests.
        /// </summary>
        public override void SetForeignKeyFile_Laps(FILE_LAPS chat, long identifier)
        {

            chat.Deblocage_Financier_Enveloppe = identifier;

        }

        #endregion

        #endregion

        #region Suivi Laps
        /// <summary>
        /// Returns the SUIVI_LAPS views that the store holds for this release.
        /// </summary>
        public override async Task<IEnumerable<Vue_SUIVI_LAPS_List>> GetSuivi_LapsListAsync (Deblocage_Financier_Enveloppe item)
        {
            return await DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfDeblocage_Financier_EnveloppeAsync(item);
        }


        #endregion

        #region Initialize_Fields


        /// <summary>
        /// Primary key of the release. No verification rule is set on it.
        /// </summary>
        [Reactive]
        public VerificationField<long> Identifiant {get;set;}

        /// <summary>
        /// Label; it must be non-blank and at most 255 characters.
        /// </summary>
        [Reactive]
        public VerificationField<string> Libelle {get;set;}

        /// <summary>
        /// Released amount; the notices treat it as a dollar amount.
        /// </summary>
        [Reactive]
        public VerificationField<double?> Montant {get;set;}

        /// <summary>
        /// Release date; it is required and also becomes the reservations' payment date after a
        /// save.
        /// </summary>
        [Reactive]
        public VerificationField<DateTime?> Date_Deblocage {get;set;}

        /// <summary>
        /// Selected envelope as a list view row. The notice code casts it to Enveloppe_Dollar to
        /// read its Banque, rate, end date and number.
        /// </summary>
        [Reactive]
        public VerificationField<Vue_Enveloppe_Dollar_List> Enveloppe_Dollar {get;set;}

        /// <summary>
        /// Flag with no verification rule and no use elsewhere in this view model.
        /// </summary>
        [Reactive]
        public VerificationField<bool> Exclu_Credit {get;set;}


        /// <summary>
        /// Choices for Enveloppe_Dollar. Initialize_4 may append the item's own envelope when the
        /// store's filtered list lacks it.
        /// </summary>
        [Reactive]
        public List<Vue_Enveloppe_Dollar_List> List_Enveloppe_Dollar {get;set;}

        /// <summary>
        /// Reservations already attached to this release. They drive the payment lines in the
        /// notices and the updates made after a save.
        /// </summary>
        [Reactive]
        public List<Vue_Reservation_Dollar_List> List_Reservation_Dollar {get;set;}


        /// <summary>
        /// Runs the base list loads first, then registers this view model's own list.
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // The delegate fills List_Enveloppe_Dollar from the store's query filtered against
            // today's date. An envelope that no longer passes that filter is absent, which
            // Initialize_4 handles.
            AddLoadListTask(async () =>

                List_Enveloppe_Dollar = (await DataAccessService.Current.Enveloppe_DollarDataStore.GetNonSoldeAndDateValideItemsAsync(DateTime.Today)).ToList()
            );
        }

        /// <summary>
        /// Only Initialization part where it is possible to make asynchrone requests
        /// </summary>
        /// <param name="item"></param>
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Deblocage_Financier_Enveloppe item)
        {
            await Task.Delay(0);



            // Reads List_Enveloppe_Dollar, so the list load must have finished by now. An edited
            // item whose envelope was filtered out gets it fetched and appended, so the selection
            // below can still resolve.
            if (item != null && !List_Enveloppe_Dollar.Any(ed => ed.Identifiant == item.Enveloppe_Dollar))
            {
                var ed = await DataAccessService.Current.Enveloppe_DollarDataStore.GetViewItemAsync(item.Enveloppe_Dollar);

                List_Enveloppe_Dollar.Add(ed);
            }

            // With a null item, the comparison is against a null long?, which never equals
            // Identifiant, so no envelope is selected.
            Enveloppe_Dollar.Value = List_Enveloppe_Dollar.FirstOrDefault(x => x.Identifiant == item?.Enveloppe_Dollar);

            // A new release has no identifier, so identifier 0 is queried and the reservation list
            // comes from that lookup.
            var reservations = await DataAccessService.Current.Reservation_DollarDataStore.GetItemsOfDeblocageAsync(item?.Identifiant ?? 0);
            List_Reservation_Dollar = reservations.ToList();
        }
        #endregion

        /// <summary>
        /// Resets the rules on every call, so repeated initialization does not stack rules.
        /// </summary>
        public override async Task Initialize_5_VerificationRules(Deblocage_Financier_Enveloppe item)
        {

            await Task.Delay(0);


            // Blank or whitespace-only labels fail. So does any label longer than 255 characters.
            Libelle.ResetVerificationRule(x => Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 255));

            Montant.ResetVerificationRule(x => Verifications.Double.NotEmpty(x));

            Date_Deblocage.ResetVerificationRule(x => Verifications.DateTimePicker.NotEmpty(x));

            // The notices cast and dereference this value, so a null selection must be rejected
            // here.
            Enveloppe_Dollar.ResetVerificationRule(x => Verifications.Object.NotNull(x));

        }

        #region CUD Actions

        /// <summary>
        /// IsEditing selects update over add. Either way the entity sent is toAddOrUpdate, and the
        /// store's tuple is returned unchanged.
        /// </summary>
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            if (IsEditing)
                return await DataAccessService.Current.Deblocage_Financier_EnveloppeDataStore.UpdateEntityAsync(toAddOrUpdate);

            return await DataAccessService.Current.Deblocage_Financier_EnveloppeDataStore.AddEntityAsync(toAddOrUpdate);
        }

        /// <summary>
        /// The identifier is that of the saved release. Notices go out only after an add, while the
        /// reservation linking at the end runs after adds and updates alike.
        /// </summary>
        public override async Task ActionsToDoAndWaitAfterSaveAsync(long identifier, bool isAfterAdd)
        {
            await Task.Delay(0);

            // The notice texts read Montant, Date_Deblocage and the envelope's Date_Fin and
            // Valeur_Euro_Devise through .Value. They need all of these to hold values, and the
            // rules require Montant, Date_Deblocage and the envelope.
            if(isAfterAdd)
            {
                var text = string.Empty;


                // Banque selects one of five branches, 0 to 4. Any other value composes and sends
                // no notice.
                if ((this.Enveloppe_Dollar.Value as Enveloppe_Dollar).Banque == 0)
                {
                    // Amounts use the N2 format and the rate uses N4, both following the current
                    // culture. For example, 12500 shows as 12,500.00 under an English culture, and
                    // a rate of 1.085 shows as 1.0850.
                    text = "Madame, Monsieur, <br />\r\n" +
                                    "                                    <br />\r\n" +
                                    "                                                        Par ce mail je vous confirme le déblocage du PCAP :<br />\r\nMontant : " + (this.Montant.Value.Value.ToString("N2")) +
                                    "<br />Echéance du contrat : " + ((this.Enveloppe_Dollar.Value as Enveloppe_Dollar).Date_Fin.Value.ToString("dd/MM/yyyy")) +
                                    "<br />Cours : " + ((this.Enveloppe_Dollar.Value as Enveloppe_Dollar).Valeur_Euro_Devise.Value.ToString("N4")) +
                                    "<br />N° Contrat : " + ((this.Enveloppe_Dollar.Value as Enveloppe_Dollar).Numero) +
                                    "<br />En date du : " + (this.Date_Deblocage.Value.Value.ToString("dd/MM/yyyy"));


                    text += "<br /> Dans cette attente et restante à votre disposition, veuillez agréer nos salutations distinguées.";

                    // For Banque 0 the message is not sent. The helper opens a new mail draft for
                    // the user, with a subject built from the DBC tag and the identifier.
                    Helpers.OutlookManipulator.OpenNewMailAndTestOutlookInstalled("frontoffice@bank.example", SelvoFen.Helpers.ExchangeMail.MAIL_SUIVI,
                        SuiviTags.GetTag("DBC", identifier) + " Déblocage ORVALIS PCAP", null, text);
                }

                // Banques 1 to 4 share one layout: confirmation, one line per reservation, then an
                // euro transfer request. Each is sent directly via MailSender. They differ in the
                // target account named, the CC and the extra order reference in branch 4.
                if ((this.Enveloppe_Dollar.Value as Enveloppe_Dollar).Banque == 1)
                {
                    text = "Madame, Monsieur, <br />\r\n" +
                                    "                                    <br />\r\n" +
                                    "                                                        Par ce mail je vous confirme le déblocage des fonds suivants :<br />\r\n" +
                    "                    Montant : " + (this.Montant.Value.Value.ToString("N2")) +
                                    "$<br />Echéance du contrat : " + ((this.Enveloppe_Dollar.Value as Enveloppe_Dollar).Date_Fin.Value.ToString("dd/MM/yyyy")) +
                                    "<br />Cours : " + ((this.Enveloppe_Dollar.Value as Enveloppe_Dollar).Valeur_Euro_Devise.Value.ToString("N4")) +
                                    "<br />N° Contrat : " + ((this.Enveloppe_Dollar.Value as Enveloppe_Dollar).Numero) +
                                    "<br />En date du : " + (this.Date_Deblocage.Value.Value.ToString("dd/MM/yyyy"));


                    text += "<br /><br />Merci également d'effectuer les paiements correspondants :<br />";

                    // Each reservation line needs a supplier lookup. These run one after another,
                    // one awaited store call per reservation.
                    foreach (var item in List_Reservation_Dollar)
                    {
                        // A reservation without a supplier looks up identifier 0. When that lookup
                        // returns null, the fixed label below is used.
                        var fournisseur = await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync(item.Fournisseur ?? 0);

                        var fournToUse = string.Empty;

                        if (fournisseur != null)
                        {
                            // Suppliers flagged Remise_Documentaire, like missing suppliers, are
                            // listed under the fixed label rather than their Raison_Sociale.
                            fournToUse = fournisseur.Remise_Documentaire ? "ORVALIS CM DOLLAR" : fournisseur.Raison_Sociale;
                        }
                        else
                        {
                            fournToUse = "ORVALIS CM DOLLAR";
                        }

                        text += "<br />- " + fournToUse + " pour un montant de " + (item.Montant.Value.ToString("N2")) + "$";
                    }

                    // Euro amount = dollar amount ÷ Valeur_Euro_Devise, rounded to two decimals.
                    // For example, 10000 / 1.085 = 9216.5898… becomes 9216.59.
                    text += "<br /><br />Camille, Merci de faire le virement de " + Math.Round(this.Montant.Value.Value / (this.Enveloppe_Dollar.Value as Enveloppe_Dollar).Valeur_Euro_Devise.Value, 2).ToString("N2") + "€ sur le compte 1234567890123." +
                        "<br /><br />Dans cette attente et restant à votre disposition, veuillez agréer nos salutations distinguées." +
                        "<br /><br />Cordialement<br /><br />P. MARTIN";

                    // Built from the inside out: initialize recipient, add the CC (only this
                    // branch does), add the subject with the DBC tag, set HTML body, then send.
                    await SelvoFen.Helpers.MailSender.SendMessageAsync(SelvoFen.Helpers.MailSender.WithHtmlContent(SelvoFen.Helpers.MailSender.WithSubjectWithTag(
                        SelvoFen.Helpers.MailSender.WithCC(SelvoFen.Helpers.MailSender.InitializeMail("compta@orvalis.example", null), "compta@orvalis.example"),
                        "ORVALIS - Déblocage Dollar", "DBC", identifier),
                        text));
                }


                // Same layout as branch 1, with another target account named and no CC.
                if ((this.Enveloppe_Dollar.Value as Enveloppe_Dollar).Banque == 2)
                {
                    text = "Madame, Monsieur, <br />\r\n" +
                                    "                                    <br />\r\n" +
                                    "                                                        Par ce mail je vous confirme le déblocage des fonds suivants :<br />\r\n" +
                    "                    Montant : " + (this.Montant.Value.Value.ToString("N2")) +
                                    "$<br />Echéance du contrat : " + ((this.Enveloppe_Dollar.Value as Enveloppe_Dollar).Date_Fin.Value.ToString("dd/MM/yyyy")) +
                                    "<br />Cours : " + ((this.Enveloppe_Dollar.Value as Enveloppe_Dollar).Valeur_Euro_Devise.Value.ToString("N4")) +
                                    "<br />N° Contrat : " + ((this.Enveloppe_Dollar.Value as Enveloppe_Dollar).Numero) +
                                    "<br />En date du : " + (this.Date_Deblocage.Value.Value.ToString("dd/MM/yyyy"));


                    text += "<br /><br />Merci également d'effectuer les paiements correspondants :<br />";

                    foreach (var item in List_Reservation_Dollar)
                    {
                        var fournisseurV = await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync(item.Fournisseur ?? 0);

                        var fournToUse = string.Empty;

                        if (fournisseurV != null)
                        {
                            fournToUse = fournisseurV.Remise_Documentaire ? "ORVALIS CM DOLLAR" : fournisseurV.Raison_Sociale;
                        }
                        else
                        {
                            fournToUse = "ORVALIS CM DOLLAR";
                        }

                        text += "<br />- " + fournToUse + " pour un montant de " + (item.Montant.Value.ToString("N2")) + "$";
                    }

                    text += "<br /><br />Camille, Merci de faire le virement de " + Math.Round(this.Montant.Value.Value / (this.Enveloppe_Dollar.Value as Enveloppe_Dollar).Valeur_Euro_Devise.Value, 2).ToString("N2") + "€ sur le compte Monex." +
                        "<br /><br />Dans cette attente et restant à votre disposition, veuillez agréer nos salutations distinguées." +
                        "<br /><br />Cordialement<br /><br />P. MARTIN";

                    await SelvoFen.Helpers.MailSender.SendMessageAsync(SelvoFen.Helpers.MailSender.WithHtmlContent(
                        SelvoFen.Helpers.MailSender.WithSubjectWithTag(SelvoFen.Helpers.MailSender.InitializeMail("compta@orvalis.example", null), 
                        "ORVALIS - Déblocage Dollar", "DBC", identifier), text));
                }


                // Same layout as branch 2, with another target account named.
                if ((this.Enveloppe_Dollar.Value as Enveloppe_Dollar).Banque == 3)
                {
                    text = "Madame, Monsieur, <br />\r\n" +
                                    "                                    <br />\r\n" +
                                    "                                                        Par ce mail je vous confirme le déblocage des fonds suivants :<br />\r\n" +
                    "                    Montant : " + (this.Montant.Value.Value.ToString("N2")) +
                                    "$<br />Echéance du contrat : " + ((this.Enveloppe_Dollar.Value as Enveloppe_Dollar).Date_Fin.Value.ToString("dd/MM/yyyy")) +
                                    "<br />Cours : " + ((this.Enveloppe_Dollar.Value as Enveloppe_Dollar).Valeur_Euro_Devise.Value.ToString("N4")) +
                                    "<br />N° Contrat : " + ((this.Enveloppe_Dollar.Value as Enveloppe_Dollar).Numero) +
                                    "<br />En date du : " + (this.Date_Deblocage.Value.Value.ToString("dd/MM/yyyy"));


                    text += "<br /><br />Merci également d'effectuer les paiements correspondants :<br />";

                    foreach (var item in List_Reservation_Dollar)
                    {
                        var fournisseurV = await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync(item.Fournisseur ?? 0);

                        var fournToUse = string.Empty;

                        if (fournisseurV != null)
                        {
                            fournToUse = fournisseurV.Remise_Documentaire ? "ORVALIS CM DOLLAR" : fournisseurV.Raison_Sociale;
                        }
                        else
                        {
                            fournToUse = "ORVALIS CM DOLLAR";
                        }

                        text += "<br />- " + fournToUse + " pour un montant de " + (item.Montant.Value.ToString("N2")) + "$";
                    }

                    text += "<br /><br />Camille, Merci de faire le virement de " + Math.Round(this.Montant.Value.Value / (this.Enveloppe_Dollar.Value as Enveloppe_Dollar).Valeur_Euro_Devise.Value, 2).ToString("N2") + "€ sur le compte Kewee." +
                        "<br /><br />Dans cette attente et restant à votre disposition, veuillez agréer nos salutations distinguées." +
                        "<br /><br />Cordialement<br /><br />P. MARTIN";

                    await SelvoFen.Helpers.MailSender.SendMessageAsync(SelvoFen.Helpers.MailSender.WithHtmlContent(
                        SelvoFen.Helpers.MailSender.WithSubjectWithTag(SelvoFen.Helpers.MailSender.InitializeMail("compta@orvalis.example", null),
                        "ORVALIS - Déblocage Dollar", "DBC", identifier), text));
                }


                // Same layout as branch 3, except that each payment line also carries the
                // reservation's supplier order reference.
                if ((this.Enveloppe_Dollar.Value as Enveloppe_Dollar).Banque == 4)
                {
                    text = "Madame, Monsieur, <br />\r\n" +
                                    "                                    <br />\r\n" +
                                    "                                                        Par ce mail je vous confirme le déblocage des fonds suivants :<br />\r\n" +
                    "                    Montant : " + (this.Montant.Value.Value.ToString("N2")) +
                                    "$<br />Echéance du contrat : " + ((this.Enveloppe_Dollar.Value as Enveloppe_Dollar).Date_Fin.Value.ToString("dd/MM/yyyy")) +
                                    "<br />Cours : " + ((this.Enveloppe_Dollar.Value as Enveloppe_Dollar).Valeur_Euro_Devise.Value.ToString("N4")) +
                                    "<br />N° Contrat : " + ((this.Enveloppe_Dollar.Value as Enveloppe_Dollar).Numero) +
                                    "<br />En date du : " + (this.Date_Deblocage.Value.Value.ToString("dd/MM/yyyy"));


                    text += "<br /><br />Merci également d'effectuer les paiements correspondants :<br />";

                    foreach (var item in List_Reservation_Dollar)
                    {
                        var fournisseurV = await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync(item.Fournisseur ?? 0);

                        var fournToUse = string.Empty;

                        if (fournisseurV != null)
                        {
                            fournToUse = fournisseurV.Remise_Documentaire ? "ORVALIS CM DOLLAR" : fournisseurV.Raison_Sociale;
                        }
                        else
                        {
                            fournToUse = "ORVALIS CM DOLLAR";
                        }

                        text += "<br />- " + fournToUse + " pour un montant de " + (item.Montant.Value.ToString("N2")) + "$ Commande Fournisseur : " + item?.MappedInformation_Commande_Fournisseur;
                    }

                    text += "<br /><br />Camille, Merci de faire le virement de " + Math.Round(this.Montant.Value.Value / (this.Enveloppe_Dollar.Value as Enveloppe_Dollar).Valeur_Euro_Devise.Value, 2).ToString("N2") + "€ sur le compte Montelux." +
                        "<br /><br />Dans cette attente et restant à votre disposition, veuillez agréer nos salutations distinguées." +
                        "<br /><br />Cordialement<br /><br />P. MARTIN";

                    await SelvoFen.Helpers.MailSender.SendMessageAsync(SelvoFen.Helpers.MailSender.WithHtmlContent(SelvoFen.Helpers.MailSender.WithSubjectWithTag(
                        SelvoFen.Helpers.MailSender.InitializeMail("compta@orvalis.example", null),
                        "ORVALIS - Déblocage Dollar", "DBC", identifier), text));
                }

            }

            #region PostAdd
            // Runs after every save, add or update. With no reservations attached, nothing is
            // updated.
            if (this.List_Reservation_Dollar.Any())
            {
                DateTime? DateToPaiment = this.Date_Deblocage?.Value;

                // The verification rule requires Date_Deblocage, so this prompt only shows if the
                // value was cleared after validation. When a date is present, it becomes the
                // payment date of the reservations.
                if (this.Date_Deblocage?.Value == null)
                {
                    // The dialog's Result decides whether its Date_Debut is used. If it is
                    // cancelled, DateToPaiment stays null.
                    var vm = new AskDatesWindowViewModel("Merci de saisir la date de déblocage", true);

                    await vm.ShowTheWindow(null);

                    if (vm.Result)
                        DateToPaiment = vm.Date_Debut;
                }


                // Each reservation is written back separately. A missing date leaves Date_Paiement
                // as it was but still links the reservation.
                foreach (var item in this.List_Reservation_Dollar)
                {
                    if (DateToPaiment != null)
                        item.Date_Paiement = DateToPaiment.Value;

                    // This link is what ties the reservation to the saved release, whose
                    // identifier the store returned.
                    item.Deblocage_Financier_Enveloppe = identifier;
                    await DataAccessService.Current.Reservation_DollarDataStore.UpdateEntityAsync(item);
                }
            }

            #endregion
        }

        #endregion
    }
}
