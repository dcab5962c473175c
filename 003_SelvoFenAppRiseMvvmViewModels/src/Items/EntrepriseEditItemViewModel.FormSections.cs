/*
 * Holds part of the edit view model for a company record, split into the form fields shown to the
 * user, the rules that check them, the loading of values from the current item and the actions run
 * after a save. Each field is a VerificationField whose attributes carry a resource key, an order,
 * a column width and sometimes a filter expression or input mask. RegisterPropertiesValidation
 * then attaches a check function to several of these fields. PopulateObject copies values from
 * item and takes snapshots, such as the credit insurance amount; WorkAfterAdd later compares the
 * current fields against those snapshots. The add and edit commands each open a child window and
 * get its result back through a code from WaitingFormService.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Services;
using SelvoFen.CustomAttributes;
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using System;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Reactive.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class EntrepriseEditItemViewModel : Base.ObservableEditItemViewModel<Entreprise>
    {
        #region Generales
        /// <summary>
        /// Client code. The check attached in RegisterPropertiesValidation replaces any default
        /// check, and the attribute keeps its own expression on the leading letters.
        /// </summary>
        [Description("TEXTBOX_CODE_CLIENT_EDIT_DESCRIPTION")]
        [Order(7)]
        [ColumnDefinition(200, ColumnUnitType.Pixel)]
        [Field(true)]
        [Datagrid(1)]
        [CustomAttribute("x.IndexOf(\"CL\") == 0 or x.IndexOf(\"CP\") == 0")]
        public VerificationField<string> Code { get; set; }

        /// <summary>
        /// Supplier code. Its check needs IsTransporteur and IsLaboratoire, because those flags
        /// decide which extra prefixes are passed to AndStartWith.
        /// </summary>
        [Description("TEXTBOX_CODE_FOURNISSEUR_EDIT_DESCRIPTION")]
        [Order(8)]
        [Field(false)]
        [ColumnDefinition(200, ColumnUnitType.Pixel)]
        [CustomAttribute("x.IndexOf(\"F\") == 0")]
        public VerificationField<string> Code_Fournisseur { get; set; }
        #endregion

        #region Mes Informations
        /// <summary>
        /// PopulateObject fills this field by looking up the item's attitré technico-commercial.
        /// WorkAfterAdd compares it with Client_Salarie_Representant_Init to detect a change of
        /// sales rep. The first CustomAttribute expression states the same prospect rule as the
        /// check in RegisterPropertiesValidation.
        /// </summary>
        [Description("COMBOBOX_COMMERCIAL_LOCATION")]
        [Order(1)]
        [Datagrid]
        [ColumnDefinition(150, ColumnUnitType.Pixel)]
        [Field(false)]
        [CustomAttribute("x != null or item?.Client_Prospect == true")]
        [CustomAttribute(1, nameof(Vue_Salarie_List.Commercial))]
        [CustomAttribute(2, nameof(Vue_Salarie_List.Aide_Commercial))]
        public partial VerificationField<Vue_Salarie_List> Client_Salarie_Representant { get; set; }

        [Description("VALIDATION_CODE_ENTREPRISE_NOT_EMPTY_MAX_SIZE_START_WITH_C_ALPHANUM")]
        [Order(30)]
        [Field(true)]
        [Datagrid(1)]
        [ColumnDefinition(150, ColumnUnitType.Pixel)]
        public partial VerificationField<BindingList<Vue_Adresse_Entreprise_List>> Adresse_Entreprises { get; set; }

        /// <summary>
        /// A plain property, not a VerificationField, so no check is attached to it.
        /// Command_Adresse_Edit reads it and does nothing while it is null.
        /// </summary>
        [Order(32)]
        [ColumnDefinition(150, ColumnUnitType.Pixel)]
        [Datagrid(1)]
        [DataType(typeof(DateTime?))]
        [CustomAttribute(nameof(Vue_Adresse_Entreprise_List.Code_Postal_Ville))]
        public partial Vue_Adresse_Entreprise_List Adresse_Entreprises_Selected { get; set; }

        [Description("COMBOBOX_MESSAGERIE_LOCATION")]
        [Order(39)]
        [Datagrid(2)]
        [ColumnDefinition(150, ColumnUnitType.Pixel)]
        [Field(false)]
        [CustomAttribute(nameof(Vue_Messagerie_List.Code_Messagerie))]
        public VerificationField<Vue_Messagerie_List> Client_Messagerie { get; set; }

        [Description("TEXTBOX_BACKORDER_DESCRIPTION")]
        [Order(54)]
        [Field(false)]
        [Datagrid(2)]
        [ColumnDefinition(150, ColumnUnitType.Pixel)]
        [CustomAttribute(MaskType.Numeric, "[0-9]+$")]
        public VerificationField<int?> Client_Backorder { get; set; }

        /// <summary>
        /// After a save, WorkAfterAdd compares this value with assurance_credit_client_init. If
        /// they differ, the new amount is copied to every client account linked to the same payer
        /// account.
        /// </summary>
        [Description("COMBOBOX_ASSURANCE_CREDIT_DESCRIPTION")]
        [Order(40)]
        [Field(false)]
        [Datagrid(2)]
        [ColumnDefinition(150, ColumnUnitType.Pixel)]
        [CustomAttribute(MaskType.Numeric, "[0-9]+$")]
        public partial VerificationField<double?> Client_Assurance_Credit { get; set; }

        [Description("TEXTBOX_ASSURANCE_CREDIT_DEMANDE_DESCRIPTION")]
        [Order(40)]
        [Field(false)]
        [Datagrid(2)]
        [ColumnDefinition(150, ColumnUnitType.Pixel)]
        [CustomAttribute(MaskType.Numeric, "[0-9]+$")]
        public VerificationField<double?> Client_Assurance_Credit_Demande { get; set; }

        [Description("TEXTBOX_SEUIL_LIVRAISON_GRATUITE_DESCRIPTION")]
        [Order(37)]
        [Field(false)]
        [Datagrid(2)]
        [ColumnDefinition(150, ColumnUnitType.Pixel)]
        [CustomAttribute(MaskType.Numeric, Verifications.GenericText.Numeric)]
        public VerificationField<double?> Client_Montant_Livraison_Gratuite { get; set; }

        /// <summary>
        /// Snapshot of the credit insurance amount taken in PopulateObject. It stays null when item
        /// is not a Client.
        /// </summary>
        public partial double? assurance_credit_client_init { get; set; }
        #endregion

        #region Coordonnees
        [Description("COMBOBOX_CONTACT_LOCATION")]
        [Order(55)]
        [Datagrid(4)]
        [ColumnDefinition(150, ColumnUnitType.Pixel)]
        [Field(false)]
        [CustomAttribute(nameof(Vue_Contact_List.Nom))]
        [CustomAttribute(nameof(Vue_Contact_List.Prenom))]
        [CustomAttribute(nameof(Vue_Contact_List.Nom_Prenom))]
        public VerificationField<Vue_Contact_List> Contact_Principal { get; set; }

        [Description("COMBOBOX_CONDITION_REGLEMENT_LOCATION")]
        [Order(57)]
        [Field(false)]
        [Datagrid(3)]
        [ColumnDefinition(150, ColumnUnitType.Pixel)]
        [CustomAttribute(nameof(Vue_Condition_Reglement_List.Nom))]
        public VerificationField<Vue_Condition_Reglement_List> Condition_Reglement { get; set; }
        #endregion

        #region Paiement
        [Description("COMBOBOX_COMPTABILITE_ECHEANCE_LOCATION")]
        [Order(59)]
        [Field(false)]
        [Datagrid(3)]
        [ColumnDefinition(150, ColumnUnitType.Pixel)]
        [CustomAttribute(nameof(Vue_Client_Comptabilite_Echeance_List.Code))]
        [CustomAttribute(nameof(Vue_Client_Comptabilite_List.JPAY))]
        [CustomAttribute(nameof(Vue_Client_Comptabilite_List.DEVC))]
        [CustomAttribute(nameof(Vue_Client_Comptabilite_List.JRET))]
        public VerificationField<Vue_Client_Comptabilite_Echeance_List> Client_Comptabilite_Echeance { get; set; }

        [Description("TEXTBOX_SOLDE_EN_COURS_DESCRIPTION")]
        [Order(51)]
        [Datagrid(3)]
        [Field(false)]
        [ColumnDefinition(150, ColumnUnitType.Pixel)]
        [CustomAttribute(MaskType.Numeric, Verifications.GenericText.Numeric)]
        public VerificationField<double?> Client_Solde_En_Cours_OF { get; set; }

        [CustomAttribute(nameof(Vue_Client_Comptabilite_List.RETE))]
        [Field(false)]
        [ColumnDefinition(150, ColumnUnitType.Pixel)]
        [Description("COMBOBOX_COMPTABILITE_RETOUR_LOCATION")]
        [Order(64)]
        [Base.DatagridItemEditableDataTemplate(0)]
        public VerificationField<Vue_Client_Comptabilite_RETE_List> Client_Comptabilite_RETE { get; set; }

        [Description("TEXTBOX_DELAI_PAIEMENT_ACCEPTE_DESCRIPTION")]
        [Order(34)]
        [Field(false)]
        [Datagrid(3)]
        [ColumnDefinition(150, ColumnUnitType.Pixel)]
        public VerificationField<double?> Client_Delai_Paiement { get; set; }

        [Description("COMBOBOX_COMPTABILITE_LETTRAGE_LOCATION")]
        [Order(60)]
        [Field(false)]
        [Datagrid(3)]
        [ColumnDefinition(150, ColumnUnitType.Pixel)]
        [CustomAttribute(nameof(Vue_Client_Comptabilite_Lettrage_List.Code))]
        [CustomAttribute(nameof(Vue_Client_Comptabilite_List.JPAY))]
        [CustomAttribute(nameof(Vue_Client_Comptabilite_List.DEVC))]
        [CustomAttribute(nameof(Vue_Client_Comptabilite_List.JRET))]
        public VerificationField<Vue_Client_Comptabilite_Lettrage_List> Client_Comptabilite_Lettrage { get; set; }

        [CustomAttribute(nameof(Client_Boost))]
        [Field(false)]
        [ColumnDefinition(150, ColumnUnitType.Pixel)]
        [Description("COMBOBOX_COMPTABILITE_BOOST_LOCATION")]
        [Order(65)]
        [Base.DatagridItemEditableDataTemplate(0)]
        public VerificationField<Boost> Client_Comptabilite_Boost { get; set; }

        [Description("TEXTBOX_IMPAYES_EN_COURS_DESCRIPTION")]
        [Order(52)]
        [Field(false)]
        [Datagrid(3)]
        [ColumnDefinition(150, ColumnUnitType.Pixel)]
        [CustomAttribute(MaskType.Numeric, Verifications.GenericText.Numeric)]
        public VerificationField<double?> Client_Impaye_OF { get; set; }
        #endregion

        #region Suivi Commercial
        /// <summary>
        /// Holds a code as a string rather than a list entry. Its check accepts only codes found in
        /// Client_List_Compte_Payeur, or this client's own code.
        /// </summary>
        [Description("COMBOBOX_COMPTE_PAYEUR_LOCATION")]
        [Order(11)]
        [Field(false)]
        [Datagrid(1)]
        [ColumnDefinition(150, ColumnUnitType.Pixel)]
        [CustomAttribute(nameof(Vue_Entreprise_Compte_Payeur_Simplified_List.Raison_Sociale))]
        [CustomAttribute(nameof(Vue_Entreprise_Compte_Payeur_Simplified_List.Code_Client))]
        public VerificationField<string> Entreprise_Compte_Payeur { get; set; }
        #endregion

        #region Modifiers
        /// <summary>
        /// Calls the base registration first, then sets ValidationFunc on each field named here.
        /// Each function returns a Tuple of a pass flag and a message.
        /// </summary>
        protected override void RegisterPropertiesValidation()
        {
            base.RegisterPropertiesValidation();

            // A fluent chain on the code. It must not be empty or blank, must be at most 10
            // characters, must start with "C", must not already exist for another client than
            // Identifiant.Value, and must be alphanumeric. Example: "C12345" passes every step,
            // "X12345" fails the prefix step, and "C1234567890" (11 characters) fails the size
            // step.
            Func<string, Tuple<bool, string>> funcIsAlphaNum = x => Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 10).AndStartWith(x, "C", "", "").AndNotExistCodeClient(x, Identifiant.Value).AndIsAlphaNumString(x);

            Code.ValidationFunc = funcIsAlphaNum;
            // A sales rep is mandatory unless Client_Prospect is true. True passes with no
            // message, so a prospect can be saved without a
            // representative.
            Client_Salarie_Representant.ValidationFunc = x => (Client_Prospect?.Value ?? false) ? new Tuple<bool, string>(Verifications.OK, string.Empty) : Verifications.Object.NotNull(x);
            // The assistant sales rep has no prospect exemption and must always be set.
            Client_Salarie_Aide_Commercial.ValidationFunc = x => Verifications.Object.NotNull(x);
            // The value must be non-blank and found in Client_List_Compte_Payeur. The OrEqual step
            // also tests it against this client's own Client_Code, so a client can name itself as
            // payer account.
            Entreprise_Compte_Payeur.ValidationFunc = x => Verifications.String.NotEmptyOrWhitespace(x).AndContainedIN(x, Client_List_Compte_Payeur).OrEqual(x, Client_Code.Value);
            Client_Type_Client.ValidationFunc = x => Verifications.Object.NotNull(x);
            // The start of validity date is required.
            Date_Debut_Validite.ValidationFunc = x => Verifications.DateTimePicker.NotEmpty(x);
            // Limited to 8 characters, compared with 10 for the client code. "F" is always passed
            // as a prefix, "T" only when IsTransporteur is true and "L" only when IsLaboratoire is
            // true, with empty strings otherwise. The uniqueness check uses item?.Identifiant, and
            // 0 when item is null.
            Code_Fournisseur.ValidationFunc = x => Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 8).AndStartWith(x, "F", IsTransporteur.Value ? "T" : string.Empty, IsLaboratoire.Value ? "L" : string.Empty).AndNotExistCodeFournisseur(x, item?.Identifiant ?? 0).AndIsAlphaNumString(x);
            // Factoring (affacturage) must be chosen before the form passes.
            Client_Affacturage.ValidationFunc = x => Verifications.Object.NotNull(x);
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Opens in Client mode with no entity, through the two-argument constructor.
        /// </summary>
        public EntrepriseEditItemViewModel() : this(null, ComeFromModuleEntreprise.Client)
		{ }

		public EntrepriseEditItemViewModel(Guid identifier) : this(null, ComeFromModuleEntreprise.Client)
		{ }
        #endregion

        #region PopulateObject
        /// <summary>
        /// The base population runs first, so these lines add to or overwrite what it set.
        /// </summary>
        protected override void PopulateObject()
        {
            base.PopulateObject();

            // Copies the accepted payment delay and the sales-rep switch date from item; both are
            // null when item is null.
            Client_Delai_Paiement.Value = item?.Delai_Paiement_Accepte;
            Client_Date_Bascule_Commercial = item?.Date_Bascule_Commercial;
            // Null when the rep list is null or when no entry's Identifiant matches the item's
            // Salarie_Technico_Commercial_Attitre.
            Client_Salarie_Representant.Value = Client_List_Salarie_Representant?.Find(x => x.Identifiant == item?.Salarie_Technico_Commercial_Attitre);
            // The as cast gives null for any entity that is not a Client. In that case any
            // non-null amount entered later counts as a change in WorkAfterAdd.
            assurance_credit_client_init = (item as Client)?.Assurance_Credit;
        }
        #endregion

        #region Commands
        /// <summary>
        /// Each command is built on the first read of its property and kept in its backing field,
        /// so later reads return the same instance.
        /// </summary>
        private Commands.AsyncCommand command_messagerie_add;
        public Commands.AsyncCommand Command_Messagerie_Add
        {
            get
            {
                return command_messagerie_add ?? (command_messagerie_add = new Commands.AsyncCommand(async x =>
                {
                    // Every command follows the same order. It opens an action under "Entreprise"
                    // to get a code, passes the code to the child view model, waits for the child
                    // window to close, then waits on the code for the child's result.
                    string parameterName = "Entreprise";
                    string code = WaitingFormService.Current.InitializeAction(parameterName);
                    await new LazyViewModel<Messagerie_EntrepriseEditItemViewModel>(() =>
                         new Messagerie_EntrepriseEditItemViewModel(null, code)).NavigateInWindowAndWaitAsync();
                    // The result is awaited but not used here, so nothing is added to a list in
                    // this view model.
                    await WaitingFormService.Current.WaitForActionEndingAsync(code);
                }));
            }
        }

        private Commands.AsyncCommand command_vcard_add;
        public Commands.AsyncCommand Command_VCard_Add
        {
            get
            {
                return command_vcard_add ?? (command_vcard_add = new Commands.AsyncCommand(async x =>
                {
                    string parameterName = "Entreprise";
                    string code = WaitingFormService.Current.InitializeAction(parameterName);
                    await new LazyViewModel<Informations_Bancaire_EntrepriseEditItemViewModel>(() =>
                         new Informations_Bancaire_EntrepriseEditItemViewModel(null, code)).NavigateInWindowAndWaitAsync();
                    // The as cast turns a result of any other type into null before it reaches
                    // TryToAdd. The null-conditional calls skip the add when the field or its list
                    // is null.
                    var result = await WaitingFormService.Current.WaitForActionEndingAsync(code);
                    Informations_Bancaires?.Value?.TryToAdd(result as Vue_Informations_Bancaire_Entreprise_List);
                }));
            }
        }

        private Commands.AsyncCommand command_adresse_add;
        public Commands.AsyncCommand Command_Adresse_Add
        {
            get
            {
                return command_adresse_add ?? (command_adresse_add = new Commands.AsyncCommand(async x =>
                {
                    string parameterName = "Entreprise";
                    string code = WaitingFormService.Current.InitializeAction(parameterName);
                    await new LazyViewModel<Adresse_EntrepriseEditItemViewModel>(() =>
                         new Adresse_EntrepriseEditItemViewModel(null, code)).NavigateInWindowAndWaitAsync();
                    var result = await WaitingFormService.Current.WaitForActionEndingAsync(code);
                    // The new address is added to the address list held by Adresse_Entreprises.
                    Adresse_Entreprises?.Value?.TryToAdd(result as Vue_Adresse_Entreprise_List);
                }));
            }
        }

        private Commands.AsyncCommand command_contact_add;
        public Commands.AsyncCommand Command_Contact_Add
        {
            get
            {
                return command_contact_add ?? (command_contact_add = new Commands.AsyncCommand(async x =>
                {
                    string parameterName = "Entreprise";
                    string code = WaitingFormService.Current.InitializeAction(parameterName);
                    await new LazyViewModel<ContactEditItemViewModel>(() =>
                         new ContactEditItemViewModel(null, code)).NavigateInWindowAndWaitAsync();
                    var result = await WaitingFormService.Current.WaitForActionEndingAsync(code);
                    // The new contact is added to the Contacts list in the same way.
                    Contacts?.Value?.TryToAdd(result as Vue_Contact_List);
                }));
            }
        }

        private Commands.AsyncCommand command_adresse_edit;
        public Commands.AsyncCommand Command_Adresse_Edit
        {
            get
            {
                return command_adresse_edit ?? (command_adresse_edit = new Commands.AsyncCommand(async x =>
                {
                    // Returns before InitializeAction, so no action code is created when nothing
                    // is selected.
                    if (Adresse_Entreprises_Selected == null)
                        return;

                    string parameterName = "Entreprise";
                    string code = WaitingFormService.Current.InitializeAction(parameterName);
                    // The selection is copied to a local first, so the child window edits the
                    // address that was selected when the command started, even if the selection
                    // changes while it is open.
                    var adresse_Entreprise = Adresse_Entreprises_Selected;
                    await new LazyViewModel<Adresse_EntrepriseEditItemViewModel>(() =>
                         new Adresse_EntrepriseEditItemViewModel(adresse_Entreprise, code)).NavigateInWindowAndWaitAsync();
                    var result = await WaitingFormService.Current.WaitForActionEndingAsync(code);
                    // The edited address comes back through the same TryToAdd call that the add
                    // command uses.
                    Adresse_Entreprises?.Value?.TryToAdd(result as Vue_Adresse_Entreprise_List);
                }));
            }
        }
        #endregion

        /// <summary>
        /// All the work here runs only when isAfterAdd is false. Two changes against the snapshots
        /// are handled one after the other: the sales rep, then the credit insurance.
        /// </summary>
        protected override async Task WorkAfterAdd(bool isAfterAdd)
        {
            await Task.Delay(0);

            if (!isAfterAdd)
            {
                if (Client_Salarie_Representant_Init != Client_Salarie_Representant.Value)
                {
                    _ = Date_Bascule_Commercial.Value;

                    // Records the switch for this client with the previous rep's Identifiant and
                    // the switch date, then continues with the credit check.
                    await DataAccessService.Current.ClientDataStore.InsertBasculeCommercialAsync(Identifiant.Value, Client_Salarie_Representant_Init.Identifiant, Date_Bascule_Commercial.Value);
                }
                
                // The first test checks that the field object exists. The second compares the
                // snapshot with the current value, so 5000 changed to 8000 counts as a change, and
                // null to null does not.
                if (Client_Assurance_Credit != null && assurance_credit_client_init != Client_Assurance_Credit?.Value)
                {
                    // Looks up the clients attached to the payer account keyed by this client's
                    // code.
                    var clientsOFLinked = await DataAccessService.Current.ClientDataStore.GetClientsOfComptePayeurAsync(Client_Code?.Value);
                    if (clientsOFLinked != null)
                    {
                        // The amount is turned into text with ToString on a nullable, so a null
                        // amount leaves that part of the message empty.
                        string assurance_credit_client = "Le montant d'assurance crédit a également été changé pour les comptes client rattachés suivants (valeur " + (Client_Assurance_Credit?.Value).ToString() + ") :";
                        foreach (var client in clientsOFLinked)
                        {
                            // Each linked client gets the new amount and is saved one at a time,
                            // with each save awaited before the next starts.
                            client.Assurance_Credit = Client_Assurance_Credit?.Value;
                            await DataAccessService.Current.ClientDataStore.UpdateEntityAsync(client);
                            // Appends one line "- code" per client. With two linked clients, the
                            // message gets two such lines under the header.
                            assurance_credit_client += Environment.NewLine + "- " + client?.Code;
                        }
                        // Shown once after the loop, and shown even when the list is empty and
                        // non-null, in which case only the header appears.
                        MessageBoxService.Current.ShowMessageBoxInformation(assurance_credit_client, true);
                    }
                }
            }
        }
    }
}
