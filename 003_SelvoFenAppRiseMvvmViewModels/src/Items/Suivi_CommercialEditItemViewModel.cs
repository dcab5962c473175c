/*
 * Backs the edit form for a commercial follow-up record (Suivi_Commercial): it loads lookup lists,
 * fills verification-wrapped fields from the entity, validates them and saves the record with its
 * linked employees, contacts, prospect contacts and prospect address. Initialization runs in
 * stages: Initialize_0 queues the list loads, Initialize_4 resolves selections against those lists
 * and wires reactive subscriptions, and Initialize_5 installs validation rules that read the
 * fields set earlier. Employee and contact links are saved as a diff between a snapshot taken at
 * load (the *_Base lists) and the current selection. Linked appointment and email records expose
 * JSON attachment lists that the Analyze methods parse into bindable items, and OpenAttachment
 * opens the selected one from disk.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using Newtonsoft.Json;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Suivi_CommercialEditItemViewModel : ObservableEditItemViewModel<Entities.Suivi_Commercial>
    {
        /// <summary>
        /// Delegates with no caller identifier, so the employee and contact id lists stay null and
        /// Initialize_4 reads them from the link data stores instead.
        /// </summary>
        public Suivi_CommercialEditItemViewModel(Suivi_Commercial item) : this(item, (string)null)
        {
            EndConstructor();

        }

        /// <summary>
        /// Employee ids to preselect; null means "load from the database", an empty list means
        /// "none".
        /// </summary>
        List<long> Init_List_Salaries_Base;
        /// <summary>
        /// Contact ids to preselect, with the same null-versus-empty meaning as the employee list.
        /// </summary>
        List<long> Init_List_Contacts_Base;

        /// <summary>
        /// Used when another module opens the form and already knows which employees and contacts
        /// to link. identifiantEntreprise becomes EntrepriseComeFrom, which picks the company when
        /// NotFromClientModule is false.
        /// </summary>
        public Suivi_CommercialEditItemViewModel(Suivi_Commercial item, string identifierFromAnotherModule,
            List<long> init_List_Salaries_Base, List<long> init_List_Contacts_Base, long? identifiantEntreprise) : this(item, identifierFromAnotherModule)
        {
            // These fields are assigned before EndConstructor is called.
            Init_List_Salaries_Base = init_List_Salaries_Base;
            Init_List_Contacts_Base = init_List_Contacts_Base;
            EntrepriseComeFrom = identifiantEntreprise;

            EndConstructor();
        }

        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Suivi_Commercial item)
        {
            // Chats attached to this follow-up, read through the chat data store.
            return (await DataAccessService.Current.CHATDataStore.GetChatsOfSuivi_CommercialAsync(item));
        }

        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            // A null chat is ignored, and the method returns true in both cases.
            if (chat != null)
                chat.Suivi_Commercial = identifier;

            return true;
        }

        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(Suivi_Commercial item)
        {
            // File records attached to this follow-up.
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfSuivi_CommercialAsync(item);
        }

        public override void SetForeignKeyFile_Laps(FILE_LAPS chat, long identifier)
        {
            // Points the given file record at the follow-up with this identifier.
            chat.Suivi_Commercial = identifier;
        }

        public override async Task<IEnumerable<Vue_SUIVI_LAPS_List>> GetSuivi_LapsListAsync(Suivi_Commercial item)
        {
            // Tracked records for this follow-up; Initialize_4 searches them by subject to find
            // the report and reminder emails.
            return await DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfSuivi_CommercialAsync(item);
        }

        /// <summary>
        /// Linked appointment view; a subscription in Initialize_4 keeps
        /// IsVue_APPOINTMENT_LAPS_List and the APPOINTMENT_LAPS field in step with it.
        /// </summary>
        [Reactive]
        public Vue_APPOINTMENT_LAPS_List Vue_APPOINTMENT_LAPS_List { get; set; }

        [Reactive]
        public bool IsVue_APPOINTMENT_LAPS_List { get; set; } = false;

        /// <summary>
        /// Filled by AnalyzeAppointment from the appointment's JSON name-to-path dictionary;
        /// HasAttachments is true only when at least one entry was parsed.
        /// </summary>
        [Reactive]
        public BindingList<AttachmentItem> Attachments { get; set; } = null;
        [Reactive]
        public AttachmentItem Attachments_Selected { get; set; } = null;
        [Reactive]
        public bool HasAttachments { get; set; } = false;
        /// <summary>
        /// First tracked record whose mail subject contains "SCOCR#"; IsCompteRendu follows it
        /// through a subscription, and AnalyzeCompteRendu fills the attachment list below from it.
        /// </summary>
        [Reactive]
        public SUIVI_LAPS EmailCompteRendu { get; set; } = null;
        [Reactive]
        public bool IsCompteRendu { get; set; } = false;
        [Reactive]
        public BindingList<AttachmentItem> CompteRenduAttachments { get; set; } = null;
        [Reactive]
        public AttachmentItem CompteRenduAttachments_Selected { get; set; } = null;
        [Reactive]
        public bool CompteRenduHasAttachments { get; set; } = false;
        /// <summary>
        /// First tracked record whose mail subject contains "SCORL#"; IsRelance and
        /// RelanceAttachments are derived from it in the same way as for the report email.
        /// </summary>
        [Reactive]
        public SUIVI_LAPS EmailRelance { get; set; } = null;
        [Reactive]
        public bool IsRelance { get; set; } = false;
        [Reactive]
        public BindingList<AttachmentItem> RelanceAttachments { get; set; } = null;
        [Reactive]
        public AttachmentItem RelanceAttachments_Selected { get; set; } = null;
        [Reactive]
        public bool RelanceHasAttachments { get; set; } = false;

        #region Properties

        /// <summary>
        /// Editable fields wrapped in VerificationField so the rules installed in Initialize_5 can
        /// check their Value.
        /// </summary>
        [Reactive]
        public Verifications.VerificationField<long> Identifiant { get; set; }
        [Reactive]
        public Verifications.VerificationField<long?> APPOINTMENT_LAPS { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> Nom_Evenement { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> Commentaire { get; set; }
        [Reactive]
        public Verifications.VerificationField<DateTime?> Date_Evenement { get; set; }
        /// <summary>
        /// Selected company. After load, each change re-filters List_Contacts and recomputes
        /// ForPrestataire.
        /// </summary>
        [Reactive]
        public Verifications.VerificationField<Vue_Entreprise_List> Entreprise { get; set; }
        [Reactive]
        public Verifications.VerificationField<Vue_Type_Evenement_List> Type_Evenement { get; set; }
        /// <summary>
        /// Company id passed in by the caller; it replaces the item's own company when
        /// NotFromClientModule is false.
        /// </summary>
        [Reactive]
        public long? EntrepriseComeFrom { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> MappedInformation_Salaries_Dynamique { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> MappedInformation_Contacts_Dynamique { get; set; }
        /// <summary>
        /// Only HasValue matters here, not true or false: any value switches to prospect mode,
        /// where the company becomes optional and the prospect address is validated and saved.
        /// </summary>
        [Reactive]
        public Verifications.VerificationField<bool?> Prospect { get; set; }
        [Reactive]
        public Verifications.VerificationField<bool> RDV_Fournisseur { get; set; }
        [Reactive]
        public Verifications.VerificationField<bool?> Stat_InclureStatistiques { get; set; }
        [Reactive]
        public Verifications.VerificationField<DateTime?> Stat_Date_Debut { get; set; }
        [Reactive]
        public Verifications.VerificationField<DateTime?> Stat_Date_Fin { get; set; }
        [Reactive]
        public Verifications.VerificationField<bool?> Stat_StatRHD { get; set; }
        [Reactive]
        public Verifications.VerificationField<bool> Stat_Refresh { get; set; }
        [Reactive]
        public Verifications.VerificationField<int?> Stat_Refresh_Nb_Jrs { get; set; }
        [Reactive]
        public Verifications.VerificationField<DateTime?> Date_Relance { get; set; }
        [Reactive]
        public Verifications.VerificationField<bool> Prise_Note { get; set; }
        [Reactive]
        public Verifications.VerificationField<bool> Compte_Rendu { get; set; }
        [Reactive]
        public Verifications.VerificationField<bool> Relance { get; set; }
        [Reactive]
        public Verifications.VerificationField<bool> Multi_Site { get; set; }
        /// <summary>
        /// Address editor for the prospect; it is saved before the follow-up only in prospect mode.
        /// </summary>
        [Reactive]
        public Verifications.VerificationField<AdresseEditItemViewModel> Adresse_Prospect { get; set; }
        /// <summary>
        /// Current employee selection; it is compared with Salaries_Base on save.
        /// </summary>
        [Reactive]
        public Verifications.VerificationField<ObservableCollection<Vue_Salarie_List>> Salaries { get; set; }
        /// <summary>
        /// Snapshot of the employees linked at load time; it is the baseline for the Added and
        /// Removed diffs.
        /// </summary>
        [Reactive]
        public List<Vue_Salarie_List> Salaries_Base { get; set; } = null;
        /// <summary>
        /// Diff against the snapshot, with null lists treated as empty and membership checked by
        /// the element type's equality. Example: base {A,B} and current {B,C} give Removed {A} and
        /// Added {C}.
        /// </summary>
        public List<Vue_Salarie_List> Salaries_Removed => (Salaries_Base ?? new List<Vue_Salarie_List>()).Where(x => !(Salaries?.Value ?? new ObservableCollection<Vue_Salarie_List>()).Contains(x)).ToList();
        public List<Vue_Salarie_List> Salaries_Added => (Salaries?.Value ?? new ObservableCollection<Vue_Salarie_List>()).Where(x => !(Salaries_Base ?? new List<Vue_Salarie_List>()).Contains(x)).ToList();
        /// <summary>
        /// Current contact selection, diffed against Contacts_Base on save in the same way as
        /// employees.
        /// </summary>
        [Reactive]
        public Verifications.VerificationField<ObservableCollection<Vue_Contact_List>> Contacts { get; set; }
        [Reactive]
        public List<Vue_Contact_List> Contacts_Base { get; set; } = null;
        /// <summary>
        /// Contacts linked at load but no longer selected; these links are deleted on save.
        /// </summary>
        public List<Vue_Contact_List> Contacts_Removed => (Contacts_Base ?? new List<Vue_Contact_List>()).Where(x => !(Contacts?.Value ?? new ObservableCollection<Vue_Contact_List>()).Contains(x)).ToList();
        public List<Vue_Contact_List> Contacts_Added => (Contacts?.Value ?? new ObservableCollection<Vue_Contact_List>()).Where(x => !(Contacts_Base ?? new List<Vue_Contact_List>()).Contains(x)).ToList();
        /// <summary>
        /// Prospect contacts loaded for this follow-up; new named entries are added and existing
        /// ones updated on save.
        /// </summary>
        [Reactive]
        public BindingList<Contact_ProspectItemViewModel> ListContact_Prospect { get; set; } = null;
        [Reactive]
        public Contact_ProspectItemViewModel Contact_Prospect_Selectionne { get; set; }
        /// <summary>
        /// Collects the entries taken out by RemoveContact_ProspectCommand so that SaveAsync can
        /// delete them.
        /// </summary>
        [Reactive]
        public List<Contact_ProspectItemViewModel> ListContact_Prospect_Supprimes { get; set; } = null;

        /// <summary>
        /// Returns true unless IdentifierFromAnotherModule starts with "Entreprise"; a null
        /// identifier counts as empty and so gives true.
        /// </summary>
        bool fromAnotherModule(string x)
        {

            return !(IdentifierFromAnotherModule ?? string.Empty).StartsWith("Entreprise");
        }
        #endregion Properties

        #region Lists partielles

        /// <summary>
        /// Lookup lists filled by the load tasks queued in Initialize_0.
        /// </summary>
        [Reactive]
        public List<Vue_Entreprise_List> List_Entreprise { get; set; }
        [Reactive]
        public List<Vue_Type_Evenement_List> List_Type_Evenement { get; set; }
        /// <summary>
        /// Employees whose Parti flag is false; linked employees missing from it are fetched one by
        /// one in Initialize_4 and appended.
        /// </summary>
        [Reactive]
        public List<Vue_Salarie_List> List_Salaries { get; set; }
        /// <summary>
        /// All contacts whose Parti flag is false, before any company filter; Initialize_4 matches
        /// the linked contact ids against this list.
        /// </summary>
        [Reactive]
        public List<Vue_Contact_List> List_Contacts_Full { get; set; }
        /// <summary>
        /// Contacts of the selected company only; this list is rebuilt each time Entreprise
        /// changes.
        /// </summary>
        [Reactive]
        public List<Vue_Contact_List> List_Contacts { get; set; }

        #endregion Lists partielles

        #region Visibility

        /// <summary>
        /// Read-only ObservableAsProperty. It decides whether the company comes from the item
        /// itself or from EntrepriseComeFrom.
        /// </summary>
        public bool NotFromClientModule
        {
            [ObservableAsProperty]
            get;
        }

        public bool IsEnabledEntreprise
        {
            [ObservableAsProperty]
            get;
        }

        /// <summary>
        /// True when a prestataire view exists for the current company id.
        /// </summary>
        [Reactive]
        public bool ForPrestataire { get; set; } = false;
        #endregion Visibility

        #region Commands

        /// <summary>
        /// Opens a prefilled report email for this follow-up.
        /// </summary>
        public ReactiveCommand<object, Unit> SendCompteRenduCommand { get; private set; }

        void SendCompteRenduCommandAsync(object sender)
        {
            // A follow-up that is still being created has id 0 and no tag to put in the subject,
            // so only a message is shown. When Date_Evenement is null, the date part of the
            // subject is empty.
            if (Identifiant.Value != 0)
                OutlookManipulator.OpenNewMailAndTestOutlookInstalled(
                    string.Empty,
                    ExchangeMail.MAIL_SUIVI,
                    SuiviTags.GetTag("SCOCR", Identifiant.Value) + " - " + " Compte Rendu RDV VELTORA du " + Date_Evenement.Value?.ToString("dd/MM/yyyy"),
                    null,
                    "Bonjour, " + " <br />" + "Vous trouverez ci-dessous les différents points abordés lors de notre dernier RDV." + "<br /><br />");
            else
                MessageBoxService.Current.ShowMessageBoxInformation("Impossible d'envoyer un mail sur un suivi en création.", true);
        }

        /// <summary>
        /// Wraps the handler so it can be bound from the view.
        /// </summary>
        void InitializeSendCompteRenduCommand()
        {
            SendCompteRenduCommand = Command.Create<object>(SendCompteRenduCommandAsync, this);
        }

        /// <summary>
        /// Opens a prefilled reminder email for this follow-up.
        /// </summary>
        public ReactiveCommand<object, Unit> SendRelanceCommand { get; private set; }

        void SendRelanceCommandAsync(object sender)
        {
            // Same guard and subject layout as the report email, built with the SCORL tag and its
            // own body text.
            if (Identifiant.Value != 0)
                OutlookManipulator.OpenNewMailAndTestOutlookInstalled(
                    string.Empty,
                    ExchangeMail.MAIL_SUIVI,
                    SuiviTags.GetTag("SCORL", Identifiant.Value) + " - " + " Relance suite RDV VELTORA du " + Date_Evenement.Value?.ToString("dd/MM/yyyy"),
                    null,
                    "Bonjour, " + " <br />" + "Lors de notre dernier RDV" + "<br /><br />");
            else
                MessageBoxService.Current.ShowMessageBoxInformation("Impossible d'envoyer un mail sur un suivi en création.", true);
        }

        void InitializeSendRelanceCommand()
        {
            // Wraps the reminder handler so it can be bound from the view.
            SendRelanceCommand = Command.Create<object>(SendRelanceCommandAsync, this);
        }

        public ReactiveCommand<object, Unit> RemoveContact_ProspectCommand { get; private set; }

        /// <summary>
        /// Hands the selected prospect contact and the removal list to TryToRemove; nothing happens
        /// while the list has not been loaded.
        /// </summary>
        async void RemoveContact_ProspectCommandAsync(object sender)
        {
            await Task.Delay(0);

            if (ListContact_Prospect == null)
                return;

            ListContact_Prospect.TryToRemove(Contact_Prospect_Selectionne, ListContact_Prospect_Supprimes);
        }

        void InitializeRemoveContact_ProspectCommand()
        {
            // Wraps the removal handler so it can be bound from the view.
            RemoveContact_ProspectCommand = Command.Create<object>(RemoveContact_ProspectCommandAsync, this);
        }

        #endregion

        #region Initialization

        /// <summary>
        /// The base lists are loaded first; the four lookups below are then queued as separate load
        /// tasks.
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            AddLoadListTask(async () =>
            {
                List_Entreprise = (await DataAccessService.Current.EntrepriseDataStore.GetViewItemsAsync(false))?.ToList();
            });

            AddLoadListTask(async () =>
            {
                List_Type_Evenement = (await DataAccessService.Current.Type_EvenementDataStore.GetViewItemsAsync(false))?.ToList();
            });

            AddLoadListTask(async () =>
            {
                // Employees flagged Parti are left out, so linked employees who have left are
                // resolved later in Initialize_4.
                List_Salaries = (await DataAccessService.Current.SalarieDataStore.GetViewItemsAsync(false))?.Where(x => !x.Parti)?.ToList();
            });

            AddLoadListTask(async () =>
            {
                List_Contacts_Full = (await DataAccessService.Current.ContactDataStore.GetViewItemsAsync(false))?.Where(x => !x.Parti)?.ToList();
                // Filters the full contact list in the same task that fills it, so it never reads
                // a list that has not been loaded. The company id comes from the associated item
                // or from EntrepriseComeFrom, depending on NotFromClientModule.
                List_Contacts = List_Contacts_Full.Where(x => x?.Entreprise == (NotFromClientModule ? AssociatedItem?.Entreprise : EntrepriseComeFrom)).ToList();
            });
        }

        /// <summary>
        /// Creates the three commands of this form.
        /// </summary>
        protected override void InitializeMoreCommands()
        {
            InitializeSendCompteRenduCommand();
            InitializeRemoveContact_ProspectCommand();
            InitializeSendRelanceCommand();
        }

        /// <summary>
        /// Runs after the lists are loaded and resolves entity ids into list entries, then attaches
        /// the change subscriptions.
        /// </summary>
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Suivi_Commercial item)
        {
            await Task.Delay(0);

            // Selects the company using the same source rule as the contact filter in
            // Initialize_0.
            Entreprise.Value = List_Entreprise.FirstOrDefault(x => x.Identifiant == (NotFromClientModule ? item?.Entreprise : EntrepriseComeFrom));

            // Uses id 0 when the item has no company; a null result means the company is not a
            // prestataire.
            Vue_Prestataire_List myPrestataire = await DataAccessService.Current.PrestataireDataStore.GetViewItemAsync(item?.Entreprise ?? 0);
            ForPrestataire = myPrestataire != null;

            Type_Evenement.Value = List_Type_Evenement.FirstOrDefault(x => x.Identifiant == item?.Type_Evenement);

            // A new follow-up has no identifier, so id 0 is passed to the lookup.
            var associatedItem = await DataAccessService.Current.Contact_ProspectDataStore.GetItemsOfSuivi_CommercialAsync(AssociatedItem?.Identifiant ?? 0);
            ListContact_Prospect = new BindingList<Contact_ProspectItemViewModel>(associatedItem?.Select(x => new Contact_ProspectItemViewModel(x))?.ToList());

            // Wraps the stored address view in an editor, even when the item has no prospect
            // address.
            Adresse_Prospect.Value = new AdresseEditItemViewModel(await DataAccessService.Current.AdresseDataStore.GetViewItemAsync(item?.Adresse_Prospect), null);
            Vue_APPOINTMENT_LAPS_List = await DataAccessService.Current.APPOINTMENT_LAPSDataStore.GetViewItemAsync(item?.APPOINTMENT_LAPS);

            // The tag prefixes match the subject tags built by the two send-email commands.
            EmailCompteRendu = Suivi_Laps.Value.FirstOrDefault(sl => sl.mail_sujet.Contains("SCOCR#"));
            EmailRelance = Suivi_Laps.Value.FirstOrDefault(sl => sl.mail_sujet.Contains("SCORL#"));

            // Runs after the appointment and the two emails are assigned, because each Analyze
            // method parses the attachments of one of them.
            await AnalyzeAppointment();
            await AnalyzeCompteRendu();
            await AnalyzeRelance();

            #region Salaries

            // Ids passed in by the caller take precedence; otherwise a new item (Identifiant 0)
            // starts empty and a saved one reads its links from the database.
            if (Init_List_Salaries_Base == null)
            {
                if (Identifiant.Value == 0)
                    Init_List_Salaries_Base = new List<long>();
                else
                    Init_List_Salaries_Base = new List<long>((await DataAccessService.Current.Suivi_Commercial_SalarieDataStore.GetItemsLeftAsync(item?.Identifiant ?? 0)).Select(x => x.Salarie));
            }

            // Resolves the ids against the active employee list.
            var listSalariesASet = new List<Vue_Salarie_List>(List_Salaries.Where(x => Init_List_Salaries_Base.Contains(x.Identifiant)));

            // Ids not found there are fetched individually and appended to both lists so they can
            // be shown and selected. Example: ids {5,9}, with 9 flagged Parti and missing from
            // List_Salaries, leads to a fetch of 9 and its addition.
            if (Init_List_Salaries_Base?.Where(ilsb => new List<Vue_Salarie_List>(listSalariesASet)?.Select(lsb => lsb.Identifiant)?.Contains(ilsb) == false).Any() == true)
            {
                foreach (long id in Init_List_Salaries_Base.Where(ilsb => new List<Vue_Salarie_List>(listSalariesASet)?.Select(lsb => lsb.Identifiant)?.Contains(ilsb) == false).ToList())
                {
                    var toAdd = await DataAccessService.Current.SalarieDataStore.GetViewItemAsync(id);

                    if (toAdd != null)
                    {
                        List_Salaries.Add(toAdd);
                        listSalariesASet.Add(toAdd);
                    }
                }
            }

            // The snapshot used for the Removed and Added diffs on save.
            Salaries_Base = listSalariesASet;

            // Rebuilt from List_Salaries, which now holds the fetched entries. On a new follow-up
            // the connected user's employee is also preselected; it is absent from Salaries_Base,
            // so it shows up in Salaries_Added on save.
            listSalariesASet = List_Salaries.Where(x => (Init_List_Salaries_Base.Contains(x.Identifiant) || (Identifiant.Value == 0 && x.Identifiant == ShellViewModel.Current.ConnectedUser.Salarie))).ToList();

            Salaries.Value = new ObservableCollection<Vue_Salarie_List>(listSalariesASet);

            #endregion Salaries

            #region Contacts

            // Same id source rules as for employees, using the contact link store.
            if (Init_List_Contacts_Base == null)
            {
                if (Identifiant.Value == 0)
                    Init_List_Contacts_Base = new List<long>();
                else
                    Init_List_Contacts_Base = new List<long>((await DataAccessService.Current.Suivi_Commercial_ContactDataStore.GetItemsLeftAsync(item?.Identifiant ?? 0)).Select(x => x.Contact));
            }

            // Matches against the full contact list, not the company-filtered one, so linked
            // contacts of other companies are still found.
            var listContactsASet = new List<Vue_Contact_List>(List_Contacts_Full.Where(x => Init_List_Contacts_Base.Contains(x.Identifiant)));

            if (Init_List_Contacts_Base?.Where(ilsb => new List<Vue_Contact_List>(listContactsASet)?.Select(lsb => lsb.Identifiant)?.Contains(ilsb) == false).Any() == true)
            {
                foreach (long id in Init_List_Contacts_Base.Where(ilsb => new List<Vue_Contact_List>(listContactsASet)?.Select(lsb => lsb.Identifiant)?.Contains(ilsb) == false).ToList())
                {
                    var toAdd = await DataAccessService.Current.ContactDataStore.GetViewItemAsync(id);

                    if (toAdd != null)
                    {
                        List_Contacts_Full.Add(toAdd);
                        listContactsASet.Add(toAdd);
                    }
                }
            }

            // Contact snapshot for the save diff; unlike employees, no default contact is
            // preselected on a new follow-up.
            Contacts_Base = listContactsASet;

            Contacts.Value = new ObservableCollection<Vue_Contact_List>(listContactsASet);

            #endregion Contacts

            // WhenAnyValue emits the current value on subscribe; Skip(1) drops it so that only
            // changes after load re-filter contacts. A null company resets ForPrestataire and
            // leaves List_Contacts as it is.
            this.WhenAnyValue(x => x.Entreprise.Value).Skip(1).Subscribe(async entreprise =>
            {
                if (entreprise == null)
                {
                    ForPrestataire = false;
                    return;
                }

                List_Contacts = List_Contacts_Full.Where(x => x?.Entreprise == entreprise?.Identifiant).ToList();

                myPrestataire = await DataAccessService.Current.PrestataireDataStore.GetViewItemAsync(entreprise?.Identifiant ?? 0);
                ForPrestataire = myPrestataire != null;
            });

            // Keeps the flag and the APPOINTMENT_LAPS foreign key in step with the linked
            // appointment view.
            this.WhenAnyValue(x => x.Vue_APPOINTMENT_LAPS_List).Subscribe(x =>
            {
                IsVue_APPOINTMENT_LAPS_List = x != null;
                APPOINTMENT_LAPS.Value = x?.Identifiant;
            });
            // These flags follow the email records found above.
            this.WhenAnyValue(x => x.EmailCompteRendu).Subscribe(x => IsCompteRendu = x != null);
            this.WhenAnyValue(x => x.EmailRelance).Subscribe(x => IsRelance = x != null);
        }

        /// <summary>
        /// Each ResetVerificationRule replaces the field's rule with the one given.
        /// </summary>
        public override async Task Initialize_5_VerificationRules(Suivi_Commercial item)
        {
            await Task.Delay(0);

            // Name must not be blank and is limited to 60 characters.
            Nom_Evenement.ResetVerificationRule(x =>
                Verifications.AndMaxSize(
                    Verifications.String.NotEmptyOrWhitespace(x),
                    x, 60));

            Date_Evenement.ResetVerificationRule(x =>
                Verifications.DateTimePicker.NotEmpty(x));
            Type_Evenement.ResetVerificationRule(x =>
                Verifications.Object.NotNull(x));

            // A company is required only outside prospect mode, that is when Prospect has no
            // value.
            Entreprise.ResetVerificationRule(x =>
            {
                if (!Prospect.Value.HasValue && x == null)
                    return new Tuple<bool, string>(Verifications.KO,
                    "Merci de sélectionner un client");

                return new Tuple<bool, string>(Verifications.OK, string.Empty);
            });

            // The company rule reads Prospect, so Prospect is tied to Entreprise with
            // AddTestAssocie.
            Prospect.AddTestAssocie(Entreprise);

            // In prospect mode the address editor validates its own properties; otherwise the
            // address always passes. The message is empty in both cases.
            Adresse_Prospect.ResetVerificationRule(
                async x => new Tuple<bool, string>((Prospect.Value.HasValue ? await x.ValidatePropertiesAsync() : true) ? Verifications.OK : Verifications.KO, string.Empty));
            Prospect.AddTestAssocie(Adresse_Prospect);
        }

        #endregion

        #region Save
        /// <summary>
        /// Returns (success, identifier). The link collections are written only after the main
        /// record saved successfully.
        /// </summary>
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // In this mode nothing is written here: a list view built from the pending entity and
            // the selected ids is handed to the waiting caller, and the current identifier (0 for
            // a new item) is returned as success.
            if (FromAnotherModule)
            {
                await WaitingFormService.Current.EndActionAsync(
                    IdentifierFromAnotherModule,
                    new Suivi_CommercialItemViewModel(
                        (new Vue_Suivi_Commercial_List()
                        {
                            MappedInformation_Entreprise = Entreprise?.Value?.Raison_Sociale,
                            MappedInformation_Type_Evenement = Type_Evenement?.Value?.Libelle,
                        }.SetParent(toAddOrUpdate)), Salaries?.Value?.Select(x => x.Identifiant)?.ToList(), Contacts?.Value?.Select(x => x.Identifiant)?.ToList()));

                return new Tuple<bool, long>(true, toAddOrUpdate.Identifiant);
            }

            var retour = new Tuple<bool, long>(false, 0);
            // Prospect mode saves the address first because the follow-up stores its id. An
            // address editor whose Identifiant is null is skipped.
            if (Prospect.Value.HasValue)
            {
                if (Adresse_Prospect?.Value?.Identifiant != null)
                {
                    // A non-zero id updates the existing address; 0 adds a new one. Either way the
                    // returned id replaces the stored one on success.
                    if (Adresse_Prospect.Value.Identifiant.Value != 0)
                    {
                        var dataStore = DataAccessService.Current.AdresseDataStore;
                        var retour1 = await dataStore.UpdateEntityAsync(await Adresse_Prospect.Value.GetEntityToSaveAsync());
                        dataStore = null;

                        toAddOrUpdate.Adresse_Prospect = retour1.Item1 ? retour1.Item2 : toAddOrUpdate.Adresse_Prospect;

                        // A zero address id after the update aborts the save before the follow-up
                        // is written.
                        if (toAddOrUpdate.Adresse_Prospect == 0) //ERREUR : ADRESSE PROSPECT ON NE SAIT PAS D'OU ELLE VIENT
                        {
                            return new Tuple<bool, long>(false, toAddOrUpdate.Identifiant);
                        }
                    }
                    else
                    {
                        var dataStore = DataAccessService.Current.AdresseDataStore;
                        var retour2 = await dataStore.AddEntityAsync(await Adresse_Prospect.Value.GetEntityToSaveAsync());
                        dataStore = null;

                        toAddOrUpdate.Adresse_Prospect = retour2.Item1 ? retour2.Item2 : toAddOrUpdate.Adresse_Prospect;

                        // After an add, a null id counts as 0 here and also aborts.
                        if ((toAddOrUpdate.Adresse_Prospect ?? 0) == 0) //ERREUR : ADRESSE PROSPECT ON NE SAIT PAS D'OU ELLE VIENT
                        {
                            return new Tuple<bool, long>(false, toAddOrUpdate.Identifiant);
                        }
                    }
                }
            }
            else
            {
                // Outside prospect mode the address reference is cleared.
                toAddOrUpdate.Adresse_Prospect = null;
            }

            if (IsEditing)
                retour = await DataAccessService.Current.Suivi_CommercialDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                retour = await DataAccessService.Current.Suivi_CommercialDataStore.AddEntityAsync(toAddOrUpdate);

            // retour.Item2 holds the record id, which a newly added follow-up needs for its link
            // rows.
            if (retour.Item1)
            {
                // Writes one link row per added employee and removes the rows of removed ones.
                await SaveCollectionMappedNNWithoutIdentifier_Entity<Vue_Salarie_List, Suivi_Commercial_Salarie>(
                    Salaries_Added,
                    Salaries_Removed,
                    DataAccessService.Current.Suivi_Commercial_SalarieDataStore, true,
                    retour.Item2,
                    x => new Suivi_Commercial_Salarie() { Suivi_Commercial = retour.Item2, Salarie = x.Identifiant });

                // Same diff-based save for contact links.
                await SaveCollectionMappedNNWithoutIdentifier_Entity<Vue_Contact_List, Suivi_Commercial_Contact>(
                    Contacts_Added,
                    Contacts_Removed,
                    DataAccessService.Current.Suivi_Commercial_ContactDataStore, true,
                    retour.Item2,
                    x => new Suivi_Commercial_Contact() { Suivi_Commercial = retour.Item2, Contact = x.Identifiant });

                // New entries (Identifiant 0) are added only when Nom is set, existing ones are
                // updated and collected removals are deleted, each pointed at this follow-up.
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Contact_ProspectItemViewModel, Contact_Prospect, Vue_Contact_Prospect_List>(
                    ListContact_Prospect.Where(x => x.Identifiant == 0 && x.Nom != null).ToList(),
                    ListContact_Prospect.Where(x => x.Identifiant != 0).ToList(),
                    ListContact_Prospect_Supprimes,
                    DataAccessService.Current.Contact_ProspectDataStore, setForeignKey: x => x.Suivi_Commercial = retour.Item2);
            }

            return retour;
        }
        #endregion Save

        #region Analyze
        /// <summary>
        /// Parses the appointment's JSON dictionary of name to file path. A null source becomes an
        /// empty string, which deserializes to null and leaves Attachments null. A parse error is
        /// swallowed and keeps the previous list, and the flag is then computed from whatever the
        /// list holds.
        /// </summary>
        public async Task AnalyzeAppointment()
        {
            try
            {
                Attachments = (JsonConvert.DeserializeObject<Dictionary<string, string>>(Vue_APPOINTMENT_LAPS_List?.Attachments ?? string.Empty)?.Select(
                    x => new AttachmentItem
                    {
                        Name = x.Key,
                        PathFile = x.Value
                    })?.AsBindingList());
            }
            catch (Exception)
            {
            }

            HasAttachments = Attachments?.Any() ?? false;
        }

        /// <summary>
        /// Same parsing as AnalyzeAppointment, applied to the report email.
        /// </summary>
        public async Task AnalyzeCompteRendu()
        {
            try
            {
                CompteRenduAttachments = (JsonConvert.DeserializeObject<Dictionary<string, string>>(EmailCompteRendu?.Attachments ?? string.Empty)?.Select(
                    x => new AttachmentItem
                    {
                        Name = x.Key,
                        PathFile = x.Value
                    })?.AsBindingList());
            }
            catch (Exception)
            {
            }

            CompteRenduHasAttachments = CompteRenduAttachments?.Any() ?? false;
        }

        /// <summary>
        /// Same parsing as AnalyzeAppointment, applied to the reminder email.
        /// </summary>
        public async Task AnalyzeRelance()
        {
            try
            {
                RelanceAttachments = (JsonConvert.DeserializeObject<Dictionary<string, string>>(EmailRelance?.Attachments ?? string.Empty)?.Select(
                    x => new AttachmentItem
                    {
                        Name = x.Key,
                        PathFile = x.Value
                    })?.AsBindingList());
            }
            catch (Exception)
            {
            }

            RelanceHasAttachments = RelanceAttachments?.Any() ?? false;
        }

        #endregion Analyze

        #region Others
        /// <summary>
        /// Does nothing without a selection, and any exception is swallowed.
        /// </summary>
        public void OpenAttachment()
        {
            try
            {
                if (Attachments_Selected != null)
                {
                    // Stored paths are relative to the AttachmentsAppointments folder under
                    // GED.BASEFOLDER.
                    string FilePath = Path.Combine(GED.BASEFOLDER, "AttachmentsAppointments", Attachments_Selected.PathFile);

                    FileInfo fileInfo = new FileInfo(FilePath);

                    if (fileInfo.Exists)
                    {
                        if (fileInfo.Length > 0)
                        {
                            // The path is quoted so that names with spaces reach explorer.exe as
                            // one argument.
                            Process.Start("explorer.exe", $"\"{FilePath}\"");
                        }
                        else
                        {
                            // A file that exists but has zero length is reported instead of
                            // opened.
                            MessageBoxService.Current.ShowMessageBoxInformation("Le fichier est vide. Ceci est dû à une erreur de sauvegarde présente durant décembre 2021-janvier 2022.", true);
                        }
                    }
                    else
                    {
                        MessageBoxService.Current.ShowMessageBoxInformation("Le fichier n'existe pas", true);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion Others
    }
}
