/*
 * Edits the company settings record. Each editable value sits in a VerificationField: the
 * constructor creates all of them and then calls EndConstructor. The overridden hooks load the
 * signature image and billing address from the data stores, attach validation rules, and roll
 * field errors up into three per-tab error flags. A command lets the user pick a new signature
 * picture. On save, a newly picked picture is stored first; then, only when an existing record is
 * being edited, the billing address is added or updated before the settings entity itself is
 * updated, and afterwards the tile-hiding flag is copied into the module settings.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.Module;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using System.Windows;


namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// The entity type parameter fixes what toAddOrUpdate holds and what the Initialize hooks
    /// receive, so every override here works on a Parametre_Entreprise.
    /// </summary>
    public class Parametre_EntrepriseEditItemViewModel : ObservableEditItemViewModel<Parametre_Entreprise>
    {
        #region Définitions pour checker la validité des données
        #region Définition des propriétés
        /// <summary>
        /// Each property wraps one value with its own error state; the views bind to the wrapper's
        /// Value and IsError rather than to raw values.
        /// </summary>
        [Reactive]
        public Verifications.VerificationField<long> Identifiant { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> ParamEntreprise_Libelle_Entreprise { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> ParamEntreprise_InfoEntrepriseCapital { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> ParamEntreprise_Libelle_Entreprise3 { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> ParamEntreprise_Siret { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> ParamEntreprise_TVA_Intra { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> ParamEntreprise_Adresse { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> ParamEntreprise_Telephone { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> ParamEntreprise_Fax { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> ParamEntreprise_Commande_Pied_Page { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> ParamEntreprise_Facture_Pied_Page { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> ParamEntreprise_Facture_Bas_Page { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> ParamEntreprise_Contrat_Vente_Bas_Page { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> ParamEntreprise_Contrat_Achat_Bas_Page { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> ParamEntreprise_Bon_Livraison_Bas_Page { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> ParamMail_Article_Marge_Prix_Achat { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> ParamMail_Facture_Retard_Paiement { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> ParamMail_Entreprisee_VIES { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> ParamMail_Commande_Client_Assurance_Credit { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> Text_Conge { get; set; }
        [Reactive]
        public Verifications.VerificationField<int?> Limite_Preparation_POIDS { get; set; }
        [Reactive]
        public Verifications.VerificationField<int?> Limitte_Preparation_NB_PALETTE { get; set; }
        [Reactive]
        public Verifications.VerificationField<int> NB_Interimaire_Entrepot { get; set; }
        /// <summary>
        /// Holds a nested address view model rather than an id, so the address is validated and
        /// saved through that view model before the settings row is written.
        /// </summary>
        [Reactive]
        public Verifications.VerificationField<AdresseEditItemViewModel> Adresse_Facturation { get; set; }
        [Reactive]
        public Verifications.VerificationField<bool> Masquer_Tuile { get; set; }
        /// <summary>
        /// Holds the picture as a file view model; an Identifiant of 0 marks a picture that has not
        /// been stored yet, which SaveAsync checks.
        /// </summary>
        [Reactive]
        public Verifications.VerificationField<FichierItemViewModel> ParamEntreprise_Cachet_Signature { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> ParamEntreprise_Commande_Pied_Page_En { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> ParamEntreprise_Facture_Pied_Page_En { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> ParamEntreprise_Facture_Bas_Page_En { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> ParamEntreprise_Contrat_Vente_Bas_Page_En { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> ParamEntreprise_Bon_Livraison_Bas_Page_En { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> ParamEntreprise_Contrat_Achat_Bas_Page_En { get; set; }
        #endregion

        #region Vérification par onglet

        /// <summary>
        /// Backs TabItemParamEntreprise_IsError; while it is null the getter yields false, so the
        /// tab shows no error before the rules are wired in Initialize_5_VerificationRules.
        /// </summary>
        private ObservableAsPropertyHelper<bool> tabItemParamEntreprise_IsError;
        /// <summary>
        /// True when any of the seven company identity fields (name, second name, capital, SIRET,
        /// intra-EU VAT, address, phone) reports IsError.
        /// </summary>
        public bool TabItemParamEntreprise_IsError { [ObservableAsProperty]get { return tabItemParamEntreprise_IsError?.Value ?? false; } }

        private ObservableAsPropertyHelper<bool> tabItemRapports_IsError;
        /// <summary>
        /// True when any of the five French report footer fields watched in
        /// Initialize_5_VerificationRules reports IsError.
        /// </summary>
        public bool TabItemRapports_IsError { [ObservableAsProperty]get { return tabItemRapports_IsError?.Value ?? false; } }

        private ObservableAsPropertyHelper<bool> tabItemEmails_IsError;
        /// <summary>
        /// True when any of the four notification mail fields reports IsError.
        /// </summary>
        public bool TabItemEmails_IsError { [ObservableAsProperty]get { return tabItemEmails_IsError?.Value ?? false; } }

        #endregion
        #endregion

        #region Les commandes de la vue
        #region	BrowseParamEntreprise_Cachet_SignatureCommand
        public ReactiveCommand<object, Unit> BrowseParamEntreprise_Cachet_SignatureCommand { get; private set; }
        /// <summary>
        /// If the picker returns null, the current signature is left unchanged; the null check on
        /// the field also keeps a call made before construction finishes from throwing.
        /// </summary>
        private async void BrowseParamEntreprise_Cachet_SignatureCommandAsync(object sender)
        {
            FichierItemViewModel result = await ShellViewModel.Current.ActionToPickAPicture();
            if (result != null && ParamEntreprise_Cachet_Signature != null)
            {
                ParamEntreprise_Cachet_Signature.Value = result;
            }
        }
        private void InitializeBrowseParamEntreprise_Cachet_SignatureCommand()
        {
            // Wraps the async handler in a ReactiveCommand taking an object parameter, bound to
            // this view model.
            BrowseParamEntreprise_Cachet_SignatureCommand = Commands.Command.Create<object>(BrowseParamEntreprise_Cachet_SignatureCommandAsync, this);
        }
        #endregion
        #endregion

        #region Constructeurs
        /// <summary>
        /// Delegates to the main constructor with no list row and no entity, forwarding only the
        /// verification flag.
        /// </summary>
        public Parametre_EntrepriseEditItemViewModel(bool pIsEditingHandler = true, bool preventInitiateVerificationRules = false)
            : this(pListItem: null, pItem: null, preventInitiateVerificationRules: preventInitiateVerificationRules)
        {
        }

        /// <summary>
        /// The base receives the item, a selector for its Identifiant, the create and update title
        /// resources, and a selector for the company name used as the display label.
        /// </summary>
        public Parametre_EntrepriseEditItemViewModel(Vue_Parametre_Entreprise_List pListItem = null, Parametre_Entreprise pItem = null, Func<bool> pIsEditingHandler = null, bool? pIsIdle = null, bool preventInitiateVerificationRules = false)
             : base(pItem ?? pListItem, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Parametre_Entreprise_Page_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Parametre_Entreprise_Page_Edit_Title_Update, x => x?.ParamEntreprise_Libelle_Entreprise)
        {
            // The settings shown are pItem, else the list row; every verification field is created
            // before EndConstructor loads the form.
            Identifiant = new();
            ParamEntreprise_Libelle_Entreprise = new();
            ParamEntreprise_InfoEntrepriseCapital = new();
            ParamEntreprise_Libelle_Entreprise3 = new();
            ParamEntreprise_Siret = new();
            ParamEntreprise_TVA_Intra = new();
            ParamEntreprise_Adresse = new();
            ParamEntreprise_Telephone = new();
            ParamEntreprise_Fax = new();
            ParamEntreprise_Commande_Pied_Page = new();
            ParamEntreprise_Facture_Pied_Page = new();
            ParamEntreprise_Facture_Bas_Page = new();
            ParamEntreprise_Contrat_Vente_Bas_Page = new();
            ParamEntreprise_Contrat_Achat_Bas_Page = new();
            ParamEntreprise_Bon_Livraison_Bas_Page = new();
            ParamMail_Article_Marge_Prix_Achat = new();
            ParamMail_Facture_Retard_Paiement = new();
            ParamMail_Entreprisee_VIES = new();
            ParamMail_Commande_Client_Assurance_Credit = new();
            Text_Conge = new();
            Limite_Preparation_POIDS = new();
            Limitte_Preparation_NB_PALETTE = new();
            NB_Interimaire_Entrepot = new();
            Adresse_Facturation = new();
            Masquer_Tuile = new();
            ParamEntreprise_Cachet_Signature = new();
            ParamEntreprise_Commande_Pied_Page_En = new();
            ParamEntreprise_Facture_Pied_Page_En = new();
            ParamEntreprise_Facture_Bas_Page_En = new();
            ParamEntreprise_Contrat_Vente_Bas_Page_En = new();
            ParamEntreprise_Bon_Livraison_Bas_Page_En = new();
            ParamEntreprise_Contrat_Achat_Bas_Page_En = new();
            EndConstructor();
        }
        #endregion

        #region Gestion de vue
        /// <summary>
        /// Hook called by the base so the browse command is created together with the inherited
        /// commands.
        /// </summary>
        protected override void InitializeMoreCommands()
        {
            InitializeBrowseParamEntreprise_Cachet_SignatureCommand();
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Parametre_Entreprise item)
        {
            // With no item, id 0 is passed to both lookups, so the form still gets a file and an
            // address view model built from whatever the stores return for 0.
            ParamEntreprise_Cachet_Signature.Value = await FichierItemViewModel.GetItemAsync(item?.ParamEntreprise_Cachet_Signature ?? 0);
            // The address is fetched as a view row and wrapped in an edit view model so it can
            // later be validated and turned back into an entity for saving.
            Adresse_Facturation.Value = new AdresseEditItemViewModel(await DataAccessService.Current.AdresseDataStore.GetViewItemAsync(item?.Adresse_Facturation ?? 0));
        }
        #endregion

        #region Verifications Specifics
        #region Verification Item
        public override async Task Initialize_5_VerificationRules(Parametre_Entreprise item)
        {
            // Each mail field must be non-empty and also pass the mail-format check; AndIsMails
            // combines the two results.
            ParamMail_Article_Marge_Prix_Achat.ResetVerificationRule(x => Verifications.AndIsMails(Verifications.String.NotEmptyOrWhitespace(x), x));

            ParamMail_Facture_Retard_Paiement.ResetVerificationRule(x => Verifications.AndIsMails(Verifications.String.NotEmptyOrWhitespace(x), x));

            ParamMail_Entreprisee_VIES.ResetVerificationRule(x => Verifications.AndIsMails(Verifications.String.NotEmptyOrWhitespace(x), x));

            ParamMail_Commande_Client_Assurance_Credit.ResetVerificationRule(x => Verifications.AndIsMails(Verifications.String.NotEmptyOrWhitespace(x), x));

            // A null weight limit is accepted; a value must satisfy Int.Positive.
            Limite_Preparation_POIDS.ResetVerificationRule(x => Verifications.OrMustBeEmpty(Verifications.Int.Positive(x), x));

            Limitte_Preparation_NB_PALETTE.ResetVerificationRule(x => Verifications.OrMustBeEmpty(Verifications.Int.Positive(x), x));

            Limitte_Preparation_NB_PALETTE.ResetVerificationRule(x => Verifications.Int.SuperiorOrEqual(x, 0));
            // The billing address is validated by its own view model; the rule's flag is the
            // negation of ValidatePropertiesAsync, with an empty message.
            Adresse_Facturation.ResetVerificationRule(async x => new Tuple<bool, string>(!await x.ValidatePropertiesAsync(), string.Empty));

            // WhenAnyValue emits a tuple of the seven IsError values on each change; Select ORs
            // them. For example, a bad SIRET alone gives (false, false, false, false, true, false,
            // false), so the result is true.
            this.WhenAnyValue(x => x.ParamEntreprise_TVA_Intra.IsError, x => x.ParamEntreprise_Telephone.IsError, x => x.ParamEntreprise_Libelle_Entreprise.IsError, x => x.ParamEntreprise_Libelle_Entreprise3.IsError, x => x.ParamEntreprise_Siret.IsError, x => x.ParamEntreprise_InfoEntrepriseCapital.IsError, x => x.ParamEntreprise_Adresse.IsError)
                .Select(x => x.Item1 || x.Item2 || x.Item3 || x.Item4 || x.Item5 || x.Item6 || x.Item7)
                .ToPropertyEx(this, x => x.TabItemParamEntreprise_IsError);

            this.WhenAnyValue(x => x.ParamEntreprise_Commande_Pied_Page.IsError, x => x.ParamEntreprise_Facture_Bas_Page.IsError, x => x.ParamEntreprise_Facture_Pied_Page.IsError, x => x.ParamEntreprise_Contrat_Vente_Bas_Page.IsError, x => x.ParamEntreprise_Bon_Livraison_Bas_Page.IsError)
                .Select(x => x.Item1 || x.Item2 || x.Item3 || x.Item4 || x.Item5)
                .ToPropertyEx(this, x => x.TabItemRapports_IsError);

            this.WhenAnyValue(x => x.ParamMail_Article_Marge_Prix_Achat.IsError, x => x.ParamMail_Facture_Retard_Paiement.IsError, x => x.ParamMail_Entreprisee_VIES.IsError, x => x.ParamMail_Commande_Client_Assurance_Credit.IsError)
                .Select(x => x.Item1 || x.Item2 || x.Item3 || x.Item4)
                .ToPropertyEx(this, x => x.TabItemEmails_IsError);

            // Gives the method an awaited operation so it completes as a Task like the other
            // overrides.
            await Task.Delay(0);
        }
        #endregion
        #endregion

        /// <summary>
        /// Returns (success, id) from the data store; when the view model is not editing an
        /// existing record, nothing is saved to the settings store and (false, 0) is returned.
        /// </summary>
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // Only a picture not yet stored (Identifiant 0) is added, and this happens before the
            // editing check, so a new picture is stored even on the path that returns (false, 0).
            if (ParamEntreprise_Cachet_Signature.Value != null && ParamEntreprise_Cachet_Signature.Value.Identifiant == 0)
            {
                var result = await DataAccessService.Current.FichierDataStore.AddEntityAsync(ParamEntreprise_Cachet_Signature.Value.GetAssociatedItem());
                if (result.Item1)
                {
                    // On failure the previous picture id on toAddOrUpdate is kept.
                    toAddOrUpdate.ParamEntreprise_Cachet_Signature = result.Item2;
                }
            }
            if (IsEditing)
            {
                if (Adresse_Facturation?.Value?.Identifiant != null)
                {
                    // An address with Identifiant 0 is added, otherwise updated. For example, a
                    // new address that the store adds as id 42 returns (true, 42), and 42 is
                    // written into Adresse_Facturation.
                    var result = Adresse_Facturation.Value.Identifiant.Value == 0 ? await DataAccessService.Current.AdresseDataStore.AddEntityAsync(await Adresse_Facturation.Value.GetEntityToSaveAsync()) : await DataAccessService.Current.AdresseDataStore.UpdateEntityAsync(await Adresse_Facturation.Value.GetEntityToSaveAsync());
                    // When the address save fails, the existing address id is kept, so the
                    // settings still point to the previous row.
                    toAddOrUpdate.Adresse_Facturation = result.Item1 ? result.Item2 : toAddOrUpdate.Adresse_Facturation;
                }
                // The settings row is written after the picture and address so it carries their
                // fresh ids.
                return await DataAccessService.Current.Parametre_EntrepriseDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            return new Tuple<bool, long>(false, 0);
        }
        public override async Task ActionsToDoAndWaitAfterSaveAsync(long identifier, bool isAfterAdd) {
            // Copies the tile-hiding choice into the shared module settings after a save; a
            // missing field counts as false.
            Module.Modules.Masquer_Tuile = Masquer_Tuile?.Value ?? false;
        }
    }
}
