/*
 * Edit view model for one Reclamation record, built on ObservableEditItemViewModel<Reclamation>,
 * which receives the record, selectors for its identifier and number, the create and update title
 * keys, an optional identifier from another module and an optional callback run when the edit is
 * validated. Each editable value is wrapped in a VerificationField<T> behind a property whose
 * setter calls RaiseAndSetIfChanged, so replacing a field object notifies bound views. The
 * constructor gives each of these fields an empty object and only then calls EndConstructor.
 * Related rows are exposed as BindingLists, each paired with a selected-row property, and the
 * lookup lists are kept out of JSON. The overrides fetch chats and files through data stores by
 * the claim and stamp new ones with the claim's identifier.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using Newtonsoft.Json;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using String = System.String;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class ReclamationEditItemViewModel : ObservableEditItemViewModel<Reclamation>
    {
        /// <summary>
        /// Every parameter is optional, so the view model can be built with no record at all. Both
        /// selectors use ?., so a null item gives null for the identifier and the number rather
        /// than throwing. For example, with item null, x?.Identifiant yields a null long? and
        /// x?.Numero a null string. The base receives both title keys and the validation callback
        /// unchanged.
        /// </summary>
        public ReclamationEditItemViewModel(Reclamation item = null, List<Vue_Reclamation_Contenu_List> contenus = null, Func<object, Task> onEditItemValidatedActionAsynchronously = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Reclamation_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Reclamation_Edit_Title_Update, x => x?.Numero, identifierFromAnotherModule, onEditItemValidatedActionAsynchronously)
        {
            // Lines given by the caller (a claim made from traceability) are added to the loaded
            // ones; without any, none is added.
            _contenus = contenus ?? new List<Vue_Reclamation_Contenu_List>();
            // Each new() is target-typed and creates an empty VerificationField<T> of the
            // property's own type. It is assigned through the setter, so the reactive properties
            // raise a change notification here. Until this block runs, every backing field is null
            // and any binding that reads one would get null.
            Retour_Produit = new();
            Date_Retour_Produit = new();
            Demande_Avoir_Client = new();
            Demande_Avoir_Fournisseur = new();
            Demande_Facturation = new();
            Demande_Facturation_Commentaire = new();
            Categorie_Avoir = new();
            Sous_Categorie_Avoir = new();
            Client = new();
            Fournisseur = new();
            Transporteur = new();
            Depot_Retour_Produit = new();
            Ordre_Transport = new();
            Identifiant = new();
            Numero = new();
            Numero_Client = new();
            Date_Cloture = new();
            Date_Cloture_Client = new();
            Date_Reclamation = new();
            Criticite = new();
            Origine = new();
            Clos = new();
            Clos_Client = new();
            Clos_Fournisseur = new();
            Clos_Transporteur = new();
            Mails_Client = new();
            Mails_Fournisseur = new();
            Mails_Transporteur = new();
            Supplement_Client_Prix = new();
            Supplement_Client_Libelle = new();
            Supplement_Fournisseur_Prix = new();
            Supplement_Fournisseur_Libelle = new();
            Supplement_Transporteur_Prix = new();
            Supplement_Transporteur_Libelle = new();
            Commentaire = new();
            Echanges_Objet = new();
            Imputation_Client = new();
            Imputation_Fournisseur = new();
            Imputation_Transporteur = new();
            Imputation_SELLEVIO = new();
            Imputation_SELLEVIO_Entrepot = new();
            Imputation_SELLEVIO_Logistique = new();
            Imputation_SELLEVIO_Achat = new();
            Imputation_SELLEVIO_ADV = new();
            Imputation_SELLEVIO_Commerce = new();
            Date_Deduction_Client = new();
            Date_Remboursement_Client = new();
            Montant_Deduction_Client = new();
            Montant_Remboursement_Client = new();
            Depot = new();
            // Created empty together with the fields, so it is never null once the constructor
            // ends.
            Reclamation_Contenus_Removed = new();
            // Called last, after every property above has been given an object, so whatever runs
            // inside it finds none of them null.
            EndConstructor();
        }

        #region Private Fields

        /// <summary>
        /// Assigned once in the constructor and never replaced, and never null after it, because a
        /// null argument is swapped for an empty list.
        /// </summary>
        readonly List<Vue_Reclamation_Contenu_List> _contenus;

        /// <summary>
        /// Backing fields for the reactive properties below. Each holds null until the constructor
        /// assigns an empty field object.
        /// </summary>
        VerificationField<long> _Identifiant;
        VerificationField<DateTime?> _Date_Cloture;
        VerificationField<DateTime?> _Date_Cloture_Client;
        VerificationField<DateTime> _Date_Reclamation;
        VerificationField<int> _Criticite;
        /// <summary>
        /// A plain nullable bool, not a VerificationField, so it carries no verification state. The
        /// constructor never sets it, so it starts as null, separate from the int held in
        /// Criticite.
        /// </summary>
        bool? _Criticite_booled;
        VerificationField<bool> _Origine;
        VerificationField<bool> _Clos;
        /// <summary>
        /// Nullable, so unlike Clos it can hold null as well as true or false. The same holds for
        /// the Fournisseur and Transporteur variants below.
        /// </summary>
        VerificationField<bool?> _Clos_Client;
        VerificationField<bool?> _Clos_Fournisseur;
        VerificationField<bool?> _Clos_Transporteur;
        VerificationField<string> _Mails_Client;
        VerificationField<string> _Mails_Fournisseur;
        VerificationField<string> _Mails_Transporteur;
        /// <summary>
        /// Each of the three parties has a price and a label as two separate fields. A nullable
        /// price can stay null while its label is filled, and nothing here ties the two together.
        /// </summary>
        VerificationField<double?> _Supplement_Client_Prix;
        VerificationField<string> _Supplement_Client_Libelle;
        VerificationField<double?> _Supplement_Fournisseur_Prix;
        VerificationField<string> _Supplement_Fournisseur_Libelle;
        VerificationField<double?> _Supplement_Transporteur_Prix;
        VerificationField<string> _Supplement_Transporteur_Libelle;
        VerificationField<string> _Commentaire;
        VerificationField<string> _Echanges_Objet;
        VerificationField<bool> _Imputation_Client;
        /// <summary>
        /// The IsReadOnly flags are plain bools that start false, because the constructor leaves
        /// them alone. Each imputation field therefore starts editable until its flag is set.
        /// </summary>
        bool _Imputation_Client_IsReadOnly;
        VerificationField<bool> _Imputation_Fournisseur;
        bool _Imputation_Fournisseur_IsReadOnly;
        VerificationField<bool> _Imputation_Transporteur;
        bool _Imputation_Transporteur_IsReadOnly;
        VerificationField<bool> _Imputation_SELLEVIO;
        bool _Imputation_SELLEVIO_IsReadOnly;
        VerificationField<bool> _Imputation_SELLEVIO_Entrepot;
        bool _Imputation_SELLEVIO_Entrepot_IsReadOnly;
        VerificationField<bool> _Imputation_SELLEVIO_Logistique;
        bool _Imputation_SELLEVIO_Logistique_IsReadOnly;
        VerificationField<bool> _Imputation_SELLEVIO_Achat;
        bool _Imputation_SELLEVIO_Achat_IsReadOnly;
        VerificationField<bool> _Imputation_SELLEVIO_ADV;
        bool _Imputation_SELLEVIO_ADV_IsReadOnly;
        VerificationField<bool> _Imputation_SELLEVIO_Commerce;
        bool _Imputation_SELLEVIO_Commerce_IsReadOnly;
        VerificationField<DateTime?> _Date_Deduction_Client;
        VerificationField<DateTime?> _Date_Remboursement_Client;
        VerificationField<double?> _Montant_Deduction_Client;
        VerificationField<double?> _Montant_Remboursement_Client;

        /// <summary>
        /// Linked records are held as whole list rows of their Vue_*_List types, not as key values.
        /// </summary>
        VerificationField<Vue_Categorie_Avoir_List> _Categorie_Avoir;
        VerificationField<Vue_Sous_Categorie_Avoir_List> _Sous_Categorie_Avoir;
        VerificationField<Vue_Client_List> _Client;
        VerificationField<Vue_Fournisseur_List> _Fournisseur;
        VerificationField<Vue_Transporteur_List> _Transporteur;
        VerificationField<Vue_Depot_List> _Depot;
        VerificationField<Vue_Ordre_Transport_List> _Ordre_Transport;

        /// <summary>
        /// Neither the collections nor the selections are assigned in the constructor, so they stay
        /// null until set, and views bound to them must accept null.
        /// </summary>
        BindingList<Reclamation_ContenuItemViewModel> _Vue_Reclamation_Contenus;
        Reclamation_ContenuItemViewModel _SelectedReclamation_ContenuItemViewModel;
        BindingList<Reclamation_ContenuItemViewModel> _Vue_Reclamation_ContenusSansFabricant;
        BindingList<Vue_SUIVI_LAPS_List> _SUIVI_LAPS_List;
        Vue_SUIVI_LAPS_List _Selected_SUIVI_LAPS_List;
        BindingList<Vue_SUIVI_LAPS_List> _SUIVI_LAPS_FEEDBACK_List;
        Vue_SUIVI_LAPS_List _Selected_SUIVI_LAPS_FEEDBACK_List;
        BindingList<Vue_SUIVI_LAPS_List> _SUIVI_LAPS_COMMERCE_List;
        Vue_SUIVI_LAPS_List _Selected_SUIVI_LAPS_COMMERCE_List;
        BindingList<Vue_Avoir_Client_List> _Avoirs_Client;
        Vue_Avoir_Client_List _Selected_Avoir_Client_List;
        BindingList<Vue_Avoir_Fournisseur_List> _Avoirs_Fournisseur;
        Vue_Avoir_Fournisseur_List _Selected_Avoir_Fournisseur_List;
        BindingList<Vue_Facture_Client_List> _Factures_Client;
        Vue_Facture_Client_List _Selected_Facture_Client_List;
        BindingList<Vue_Facture_Fournisseur_List> _Factures_Fournisseur;
        Vue_Facture_Fournisseur_List _Selected_Facture_Fournisseur_List;
        BindingList<Vue_Avoir_Contenu_Client_List> _Avoir_Contenu_Client;
        Vue_Avoir_Contenu_Client_List _Selected_Avoir_Contenu_Client;

        /// <summary>
        /// Despite its name, this list holds Vue_Transporteur_List rows.
        /// </summary>
        List<Vue_Transporteur_List> _FamilyPoidList;
        List<Vue_Categorie_Avoir_List> _Categorie_AvoirAutoListe;
        List<Vue_Sous_Categorie_Avoir_List> _Sous_Categorie_AvoirAutoListe;
        List<Vue_Sous_Categorie_Avoir_List> _Sous_Categorie_AvoirAutoListeALL;
        List<Vue_Fournisseur_List> _Ref_FournisseurALL;
        List<Vue_Depot_List> _Ref_DepotALL;
        List<Vue_Ordre_Transport_List> _Ref_Ordre_TransportALL;

        #endregion Private Fields

        #region Public Methods

        /// <summary>
        /// Passes the item straight to the CHAT data store and returns the store's result
        /// unchanged. The only work done here is awaiting the call.
        /// </summary>
        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Reclamation item)
        {
            return (await DataAccessService.Current.CHATDataStore.GetChatsOfReclamationAsync(item));
        }

        /// <summary>
        /// Links a chat to the claim by writing the identifier into its Reclamation key. A null
        /// chat is skipped but true is still returned, so the result does not tell whether anything
        /// was set. For example, chat null with identifier 42 changes nothing and returns true.
        /// </summary>
        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            if (chat != null) chat.Reclamation = identifier;
            return true;
        }

        /// <summary>
        /// Same pattern as GetChatListAsync, using the FILE_LAPS store. The result is returned as
        /// the store gives it.
        /// </summary>
        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(Reclamation item)
        {
            return (await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfReclamationAsync(item));
        }

        /// <summary>
        /// Unlike SetForeignKeyChat, there is no null check, so the argument must not be null, or
        /// the assignment throws a NullReferenceException. Nothing is returned.
        /// </summary>
        public override void SetForeignKeyFile_Laps(FILE_LAPS chat, long identifier)
        {
            chat.Reclamation = identifier;
        }

        #endregion Public Methods

        #region Verification Fields

        /// <summary>
        /// RaiseAndSetIfChanged stores the new field object and raises PropertyChanged only when it
        /// differs from the current one. Assigning the same object again raises nothing.
        /// </summary>
        [Reactive]
        public VerificationField<long> Identifiant { get => _Identifiant; set => this.RaiseAndSetIfChanged(ref _Identifiant, value); }
        /// <summary>
        /// Numero and Numero_Client are plain auto-properties, unlike their neighbours. Replacing
        /// either field object raises no property-change notification from this class.
        /// </summary>
        public VerificationField<string> Numero { get; set; }
        public VerificationField<string> Numero_Client { get; set; }
        [Reactive]
        public VerificationField<DateTime?> Date_Cloture { get => _Date_Cloture; set => this.RaiseAndSetIfChanged(ref _Date_Cloture, value); }
        [Reactive]
        public VerificationField<DateTime?> Date_Cloture_Client { get => _Date_Cloture_Client; set => this.RaiseAndSetIfChanged(ref _Date_Cloture_Client, value); }
        /// <summary>
        /// Non-nullable, unlike the two closing dates above, so the value type itself cannot hold
        /// null.
        /// </summary>
        [Reactive]
        public VerificationField<DateTime> Date_Reclamation { get => _Date_Reclamation; set => this.RaiseAndSetIfChanged(ref _Date_Reclamation, value); }
        /// <summary>
        /// Criticite holds an int, while Criticite_booled below holds a separate nullable bool.
        /// Changing one does not update the other here.
        /// </summary>
        [Reactive]
        public VerificationField<int> Criticite { get => _Criticite; set => this.RaiseAndSetIfChanged(ref _Criticite, value); }
        [Reactive]
        public bool? Criticite_booled { get => _Criticite_booled; set => this.RaiseAndSetIfChanged(ref _Criticite_booled, value); }
        [Reactive]
        public VerificationField<bool> Origine { get => _Origine; set => this.RaiseAndSetIfChanged(ref _Origine, value); }
        [Reactive]
        public VerificationField<bool> Clos { get => _Clos; set => this.RaiseAndSetIfChanged(ref _Clos, value); }
        [Reactive]
        public VerificationField<bool?> Clos_Client { get => _Clos_Client; set => this.RaiseAndSetIfChanged(ref _Clos_Client, value); }
        [Reactive]
        public VerificationField<bool?> Clos_Fournisseur { get => _Clos_Fournisseur; set => this.RaiseAndSetIfChanged(ref _Clos_Fournisseur, value); }
        [Reactive]
        public VerificationField<bool?> Clos_Transporteur { get => _Clos_Transporteur; set => this.RaiseAndSetIfChanged(ref _Clos_Transporteur, value); }
        [Reactive]
        public VerificationField<string> Mails_Client { get => _Mails_Client; set => this.RaiseAndSetIfChanged(ref _Mails_Client, value); }
        [Reactive]
        public VerificationField<string> Mails_Fournisseur { get => _Mails_Fournisseur; set => this.RaiseAndSetIfChanged(ref _Mails_Fournisseur, value); }
        [Reactive]
        public VerificationField<string> Mails_Transporteur { get => _Mails_Transporteur; set => this.RaiseAndSetIfChanged(ref _Mails_Transporteur, value); }
        [Reactive]
        public VerificationField<double?> Supplement_Client_Prix { get => _Supplement_Client_Prix; set => this.RaiseAndSetIfChanged(ref _Supplement_Client_Prix, value); }
        [Reactive]
        public VerificationField<string> Supplement_Client_Libelle { get => _Supplement_Client_Libelle; set => this.RaiseAndSetIfChanged(ref _Supplement_Client_Libelle, value); }
        [Reactive]
        public VerificationField<double?> Supplement_Fournisseur_Prix { get => _Supplement_Fournisseur_Prix; set => this.RaiseAndSetIfChanged(ref _Supplement_Fournisseur_Prix, value); }
        [Reactive]
        public VerificationField<string> Supplement_Fournisseur_Libelle { get => _Supplement_Fournisseur_Libelle; set => this.RaiseAndSetIfChanged(ref _Supplement_Fournisseur_Libelle, value); }
        [Reactive]
        public VerificationField<double?> Supplement_Transporteur_Prix { get => _Supplement_Transporteur_Prix; set => this.RaiseAndSetIfChanged(ref _Supplement_Transporteur_Prix, value); }
        [Reactive]
        public VerificationField<string> Supplement_Transporteur_Libelle { get => _Supplement_Transporteur_Libelle; set => this.RaiseAndSetIfChanged(ref _Supplement_Transporteur_Libelle, value); }
        /// <summary>
        /// String is aliased to System.String at the top, so this is the same type as string.
        /// </summary>
        [Reactive]
        public VerificationField<String> Commentaire { get => _Commentaire; set => this.RaiseAndSetIfChanged(ref _Commentaire, value); }
        [Reactive]
        public VerificationField<string> Echanges_Objet { get => _Echanges_Objet; set => this.RaiseAndSetIfChanged(ref _Echanges_Objet, value); }
        /// <summary>
        /// Each imputation field pairs with an IsReadOnly flag that has its own notification, so
        /// the flag can be changed without replacing the field.
        /// </summary>
        [Reactive]
        public VerificationField<bool> Imputation_Client { get => _Imputation_Client; set => this.RaiseAndSetIfChanged(ref _Imputation_Client, value); }
        [Reactive]
        public bool Imputation_Client_IsReadOnly { get => _Imputation_Client_IsReadOnly; set => this.RaiseAndSetIfChanged(ref _Imputation_Client_IsReadOnly, value); }
        [Reactive]
        public VerificationField<bool> Imputation_Fournisseur { get => _Imputation_Fournisseur; set => this.RaiseAndSetIfChanged(ref _Imputation_Fournisseur, value); }
        [Reactive]
        public bool Imputation_Fournisseur_IsReadOnly { get => _Imputation_Fournisseur_IsReadOnly; set => this.RaiseAndSetIfChanged(ref _Imputation_Fournisseur_IsReadOnly, value); }
        [Reactive]
        public VerificationField<bool> Imputation_Transporteur { get => _Imputation_Transporteur; set => this.RaiseAndSetIfChanged(ref _Imputation_Transporteur, value); }
        [Reactive]
        public bool Imputation_Transporteur_IsReadOnly { get => _Imputation_Transporteur_IsReadOnly; set => this.RaiseAndSetIfChanged(ref _Imputation_Transporteur_IsReadOnly, value); }
        /// <summary>
        /// The SELLEVIO flag and its Entrepot, Logistique, Achat, ADV and Commerce variants are
        /// independent booleans. Nothing in this class enforces any link between them.
        /// </summary>
        [Reactive]
        public VerificationField<bool> Imputation_SELLEVIO { get => _Imputation_SELLEVIO; set => this.RaiseAndSetIfChanged(ref _Imputation_SELLEVIO, value); }
        [Reactive]
        public bool Imputation_SELLEVIO_IsReadOnly { get => _Imputation_SELLEVIO_IsReadOnly; set => this.RaiseAndSetIfChanged(ref _Imputation_SELLEVIO_IsReadOnly, value); }
        [Reactive]
        public VerificationField<bool> Imputation_SELLEVIO_Entrepot { get => _Imputation_SELLEVIO_Entrepot; set => this.RaiseAndSetIfChanged(ref _Imputation_SELLEVIO_Entrepot, value); }
        [Reactive]
        public bool Imputation_SELLEVIO_Entrepot_IsReadOnly { get => _Imputation_SELLEVIO_Entrepot_IsReadOnly; set => this.RaiseAndSetIfChanged(ref _Imputation_SELLEVIO_Entrepot_IsReadOnly, value); }
        [Reactive]
        public VerificationField<bool> Imputation_SELLEVIO_Logistique { get => _Imputation_SELLEVIO_Logistique; set => this.RaiseAndSetIfChanged(ref _Imputation_SELLEVIO_Logistique, value); }
        [Reactive]
        public bool Imputation_SELLEVIO_Logistique_IsReadOnly { get => _Imputation_SELLEVIO_Logistique_IsReadOnly; set => this.RaiseAndSetIfChanged(ref _Imputation_SELLEVIO_Logistique_IsReadOnly, value); }
        [Reactive]
        public VerificationField<bool> Imputation_SELLEVIO_Achat { get => _Imputation_SELLEVIO_Achat; set => this.RaiseAndSetIfChanged(ref _Imputation_SELLEVIO_Achat, value); }
        [Reactive]
        public bool Imputation_SELLEVIO_Achat_IsReadOnly { get => _Imputation_SELLEVIO_Achat_IsReadOnly; set => this.RaiseAndSetIfChanged(ref _Imputation_SELLEVIO_Achat_IsReadOnly, value); }
        [Reactive]
        public VerificationField<bool> Imputation_SELLEVIO_ADV { get => _Imputation_SELLEVIO_ADV; set => this.RaiseAndSetIfChanged(ref _Imputation_SELLEVIO_ADV, value); }
        [Reactive]
        public bool Imputation_SELLEVIO_ADV_IsReadOnly { get => _Imputation_SELLEVIO_ADV_IsReadOnly; set => this.RaiseAndSetIfChanged(ref _Imputation_SELLEVIO_ADV_IsReadOnly, value); }
        [Reactive]
        public VerificationField<bool> Imputation_SELLEVIO_Commerce { get => _Imputation_SELLEVIO_Commerce; set => this.RaiseAndSetIfChanged(ref _Imputation_SELLEVIO_Commerce, value); }
        [Reactive]
        public bool Imputation_SELLEVIO_Commerce_IsReadOnly { get => _Imputation_SELLEVIO_Commerce_IsReadOnly; set => this.RaiseAndSetIfChanged(ref _Imputation_SELLEVIO_Commerce_IsReadOnly, value); }

        /// <summary>
        /// The deduction and reimbursement values come as date and amount pairs. All four are
        /// nullable, so a date can be set without an amount, or the other way round.
        /// </summary>
        [Reactive]
        public VerificationField<DateTime?> Date_Deduction_Client { get => _Date_Deduction_Client; set => this.RaiseAndSetIfChanged(ref _Date_Deduction_Client, value); }
        [Reactive]
        public VerificationField<DateTime?> Date_Remboursement_Client { get => _Date_Remboursement_Client; set => this.RaiseAndSetIfChanged(ref _Date_Remboursement_Client, value); }
        [Reactive]
        public VerificationField<double?> Montant_Deduction_Client { get => _Montant_Deduction_Client; set => this.RaiseAndSetIfChanged(ref _Montant_Deduction_Client, value); }
        [Reactive]
        public VerificationField<double?> Montant_Remboursement_Client { get => _Montant_Remboursement_Client; set => this.RaiseAndSetIfChanged(ref _Montant_Remboursement_Client, value); }

        #endregion Verification Fields

        #region Public Foreign Keyed View Support

        /// <summary>
        /// Foreign-keyed views hold the whole list row for the linked record rather than its key.
        /// Replacing the row raises change notification for the property.
        /// </summary>
        // [Reactive] stands on the declaration in ReclamationEditItemViewModel.Fields.cs.
        public partial VerificationField<Vue_Categorie_Avoir_List> Categorie_Avoir { get => _Categorie_Avoir; set => this.RaiseAndSetIfChanged(ref _Categorie_Avoir, value); }
        // [Reactive] stands on the declaration in ReclamationEditItemViewModel.Fields.cs.
        public partial VerificationField<Vue_Sous_Categorie_Avoir_List> Sous_Categorie_Avoir { get => _Sous_Categorie_Avoir; set => this.RaiseAndSetIfChanged(ref _Sous_Categorie_Avoir, value); }
        // [Reactive] stands on the declaration in ReclamationEditItemViewModel.Fields.cs.
        public partial VerificationField<Vue_Client_List> Client { get => _Client; set => this.RaiseAndSetIfChanged(ref _Client, value); }
        // [Reactive] stands on the declaration in ReclamationEditItemViewModel.Fields.cs.
        public partial VerificationField<Vue_Fournisseur_List> Fournisseur { get => _Fournisseur; set => this.RaiseAndSetIfChanged(ref _Fournisseur, value); }
        // [Reactive] stands on the declaration in ReclamationEditItemViewModel.Fields.cs.
        public partial VerificationField<Vue_Transporteur_List> Transporteur { get => _Transporteur; set => this.RaiseAndSetIfChanged(ref _Transporteur, value); }
        /// <summary>
        /// Depot is the only foreign-keyed property here declared as a whole, non-partial property,
        /// so its [Reactive] attribute sits on this declaration.
        /// </summary>
        [Reactive]
        public VerificationField<Vue_Depot_List> Depot { get => _Depot; set => this.RaiseAndSetIfChanged(ref _Depot, value); }
        // [Reactive] stands on the declaration in ReclamationEditItemViewModel.Fields.cs.
        public partial VerificationField<Vue_Ordre_Transport_List> Ordre_Transport { get => _Ordre_Transport; set => this.RaiseAndSetIfChanged(ref _Ordre_Transport, value); }

        #endregion Public Foreign Keyed View Support

        #region Public Array Keyed Views

        /// <summary>
        /// Replacing the whole list raises PropertyChanged through the setter. Adding or removing
        /// items in a BindingList raises its own ListChanged event instead, and the setter does not
        /// run then.
        /// </summary>
        [Reactive]
        public BindingList<Reclamation_ContenuItemViewModel> Vue_Reclamation_Contenus { get => _Vue_Reclamation_Contenus; set => this.RaiseAndSetIfChanged(ref _Vue_Reclamation_Contenus, value); }
        [Reactive]
        public Reclamation_ContenuItemViewModel SelectedReclamation_ContenuItemViewModel { get => _SelectedReclamation_ContenuItemViewModel; set => this.RaiseAndSetIfChanged(ref _SelectedReclamation_ContenuItemViewModel, value); }
        /// <summary>
        /// Holds the same row type as Vue_Reclamation_Contenus but as a separate list, so an item
        /// added to one does not appear in the other.
        /// </summary>
        [Reactive]
        public BindingList<Reclamation_ContenuItemViewModel> Vue_Reclamation_ContenusSansFabricant { get => _Vue_Reclamation_ContenusSansFabricant; set => this.RaiseAndSetIfChanged(ref _Vue_Reclamation_ContenusSansFabricant, value); }
        /// <summary>
        /// The three SUIVI_LAPS lists share the Vue_SUIVI_LAPS_List row type, but each has its own
        /// selected-row property, so a selection in one list leaves the others unchanged.
        /// </summary>
        [Reactive]
        public BindingList<Vue_SUIVI_LAPS_List> SUIVI_LAPS_List { get => _SUIVI_LAPS_List; set => this.RaiseAndSetIfChanged(ref _SUIVI_LAPS_List, value); }
        [Reactive]
        public Vue_SUIVI_LAPS_List Selected_SUIVI_LAPS_List { get => _Selected_SUIVI_LAPS_List; set => this.RaiseAndSetIfChanged(ref _Selected_SUIVI_LAPS_List, value); }
        [Reactive]
        public BindingList<Vue_SUIVI_LAPS_List> SUIVI_LAPS_FEEDBACK_List { get => _SUIVI_LAPS_FEEDBACK_List; set => this.RaiseAndSetIfChanged(ref _SUIVI_LAPS_FEEDBACK_List, value); }
        [Reactive]
        public Vue_SUIVI_LAPS_List Selected_SUIVI_LAPS_FEEDBACK_List { get => _Selected_SUIVI_LAPS_FEEDBACK_List; set => this.RaiseAndSetIfChanged(ref _Selected_SUIVI_LAPS_FEEDBACK_List, value); }
        [Reactive]
        public BindingList<Vue_SUIVI_LAPS_List> SUIVI_LAPS_COMMERCE_List { get => _SUIVI_LAPS_COMMERCE_List; set => this.RaiseAndSetIfChanged(ref _SUIVI_LAPS_COMMERCE_List, value); }
        [Reactive]
        public Vue_SUIVI_LAPS_List Selected_SUIVI_LAPS_COMMERCE_List { get => _Selected_SUIVI_LAPS_COMMERCE_List; set => this.RaiseAndSetIfChanged(ref _Selected_SUIVI_LAPS_COMMERCE_List, value); }
        /// <summary>
        /// Each list of credit rows and invoice rows comes with a matching Selected_ property.
        /// Nothing in this class checks that the selected row belongs to its list.
        /// </summary>
        [Reactive]
        public BindingList<Vue_Avoir_Client_List> Avoirs_Client { get => _Avoirs_Client; set => this.RaiseAndSetIfChanged(ref _Avoirs_Client, value); }
        [Reactive]
        public Vue_Avoir_Client_List Selected_Avoir_Client_List { get => _Selected_Avoir_Client_List; set => this.RaiseAndSetIfChanged(ref _Selected_Avoir_Client_List, value); }
        [Reactive]
        public BindingList<Vue_Avoir_Fournisseur_List> Avoirs_Fournisseur { get => _Avoirs_Fournisseur; set => this.RaiseAndSetIfChanged(ref _Avoirs_Fournisseur, value); }
        [Reactive]
        public Vue_Avoir_Fournisseur_List Selected_Avoir_Fournisseur_List { get => _Selected_Avoir_Fournisseur_List; set => this.RaiseAndSetIfChanged(ref _Selected_Avoir_Fournisseur_List, value); }
        [Reactive]
        public BindingList<Vue_Facture_Client_List> Factures_Client { get => _Factures_Client; set => this.RaiseAndSetIfChanged(ref _Factures_Client, value); }
        [Reactive]
        public Vue_Facture_Client_List Selected_Facture_Client_List { get => _Selected_Facture_Client_List; set => this.RaiseAndSetIfChanged(ref _Selected_Facture_Client_List, value); }
        [Reactive]
        public BindingList<Vue_Facture_Fournisseur_List> Factures_Fournisseur { get => _Factures_Fournisseur; set => this.RaiseAndSetIfChanged(ref _Factures_Fournisseur, value); }
        [Reactive]
        public Vue_Facture_Fournisseur_List Selected_Facture_Fournisseur_List { get => _Selected_Facture_Fournisseur_List; set => this.RaiseAndSetIfChanged(ref _Selected_Facture_Fournisseur_List, value); }

        /// <summary>
        /// Holds Vue_Avoir_Contenu_Client_List rows, with one selected row in
        /// Selected_Avoir_Contenu_Client.
        /// </summary>
        [Reactive]
        public BindingList<Vue_Avoir_Contenu_Client_List> Avoir_Contenu_Client { get => _Avoir_Contenu_Client; set => this.RaiseAndSetIfChanged(ref _Avoir_Contenu_Client, value); }
        [Reactive]
        public Vue_Avoir_Contenu_Client_List Selected_Avoir_Contenu_Client { get => _Selected_Avoir_Contenu_Client; set => this.RaiseAndSetIfChanged(ref _Selected_Avoir_Contenu_Client, value); }
        #endregion Public Array Keyed Views

        #region Private Foreign Keyed Fields

        List<Vue_Client_List> _Ref_ClientALL;

        /// <summary>
        /// [JsonIgnore] keeps Newtonsoft.Json from writing or reading these lookup lists when the
        /// view model is serialized.
        /// </summary>
        [JsonIgnore]
        [Reactive]
        public List<Vue_Transporteur_List> FamilyPoidList { get => _FamilyPoidList; set => this.RaiseAndSetIfChanged(ref _FamilyPoidList, value); }
        [JsonIgnore]
        [Reactive]
        public List<Vue_Categorie_Avoir_List> Categorie_AvoirAutoListe { get => _Categorie_AvoirAutoListe; set => this.RaiseAndSetIfChanged(ref _Categorie_AvoirAutoListe, value); }
        [JsonIgnore]
        [Reactive]
        public List<Vue_Sous_Categorie_Avoir_List> Sous_Categorie_AvoirAutoListe { get => _Sous_Categorie_AvoirAutoListe; set => this.RaiseAndSetIfChanged(ref _Sous_Categorie_AvoirAutoListe, value); }
        /// <summary>
        /// A separate list of the same row type as Sous_Categorie_AvoirAutoListe, so assigning one
        /// leaves the other as it was.
        /// </summary>
        [JsonIgnore]
        [Reactive]
        public List<Vue_Sous_Categorie_Avoir_List> Sous_Categorie_AvoirAutoListeALL { get => _Sous_Categorie_AvoirAutoListeALL; set => this.RaiseAndSetIfChanged(ref _Sous_Categorie_AvoirAutoListeALL, value); }
        [JsonIgnore]
        [Reactive]
        public List<Vue_Fournisseur_List> Ref_FournisseurALL { get => _Ref_FournisseurALL; set => this.RaiseAndSetIfChanged(ref _Ref_FournisseurALL, value); }
        [JsonIgnore]
        [Reactive]
        public List<Vue_Depot_List> Ref_DepotALL { get => _Ref_DepotALL; set => this.RaiseAndSetIfChanged(ref _Ref_DepotALL, value); }
        /// <summary>
        /// Like the other lookup lists, this starts null because the constructor does not assign
        /// it.
        /// </summary>
        [JsonIgnore]
        [Reactive]
        public List<Vue_Ordre_Transport_List> Ref_Ordre_TransportALL { get => _Ref_Ordre_TransportALL; set => this.RaiseAndSetIfChanged(ref _Ref_Ordre_TransportALL, value); }

        #endregion Private Foreign Keyed Fields
    }
}
