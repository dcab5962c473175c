/*
 * Builds the company edit screen. The constructor creates every verification field it owns as an
 * empty instance, then finishes with EndConstructor. The supplier and carrier choice lists are
 * reactive properties that raise change notification each time a new list is assigned. Client and
 * supplier rules are wrapped so they only count while the matching role is ticked. The command
 * initializers share a few helpers: AddFromWindowAsync opens a child form and waits for its
 * result, DuplicateRow copies a row, and ChooseArticles runs the article import window. Remove and
 * import commands move rows into the _Supprimes lists rather than dropping them.
 */
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Members of the company edit screen that the other pieces read or write and none of them
    /// holds: the supplier and carrier choice lists and fields, the role-bound verifications, the
    /// commands wired by InitializeMoreCommands and the constructor the company pages call.
    /// </summary>
    public partial class EntrepriseEditItemViewModel
    {
        #region Constructor
        /// <summary>
        /// Opened from a company module (client, supplier, carrier, laboratory or service
        /// provider): the module sets the roles ticked and locked at start.
        /// </summary>
        public EntrepriseEditItemViewModel(Entreprise itemEntreprise, ComeFromModuleEntreprise comeFrom, string identifierFromAnotherModule = null)
            : base(itemEntreprise, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Entreprise_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Entreprise_Edit_Title_Update, x => x?.Raison_Sociale, identifierFromAnotherModule)
        {
            // Stored after the base constructor has run and before any field is created or
            // EndConstructor is called.
            this.comeFrom = comeFrom;
            // Each field below starts as an empty instance, so later steps and bindings can set
            // .Value without a null check first.
            Facture_Mail = new();
            Email_Commande_Achat = new();
            Email_Bon_Livraison_Client = new();
            Email_Commande_Client = new();
            Email_Contrat_Achat = new();
            Email_Contrat_Vente = new();
            Email_Ordre_Transport = new();
            Email_Bon_Analyse = new();
            Email_Reclamation = new();
            Email_Fiche_Technique = new();
            Email_Livraison_CEE = new();
            Email_RnD = new();
            Archive = new();
            Commentaire_Archive = new();
            Commentaire_Libre = new();
            EDI_GLN = new();
            EDI_Facture = new();
            EDI_BL = new();
            EDI_Facture_Date = new();
            EDI_BL_Date = new();
            Etat_Entreprise = new();
            Statut = new();
            Fichier_Logo = new();
            creditsafe_date_get_report = new();
            creditsafe_rating_note = new();
            creditsafe_credit_limit = new();
            creditsafe_credit_limit_currency = new();
            creditsafe_id = new();
            creditsafe_provider_value = new();
            creditsafe_provider_description = new();
            creditsafe_safenumber = new();
            // Contacts, addresses and bank details each get a holder for the current rows plus a
            // Removed and an Updated holder.
            Contacts = new();
            Contacts_Removed = new();
            Contacts_Updated = new();
            Adresse_Entreprises = new();
            Adresse_Entreprises_Removed = new();
            Adresse_Entreprises_Updated = new();
            Informations_Bancaires = new();
            Informations_Bancaires_Removed = new();
            Informations_Bancaires_Updated = new();
            // The deleted-row lists start empty here, but the import and remove commands still
            // recreate them with ??= if they are null by then.
            ListArticle_Supprimes = new();
            ListArticle_Exclu_Supprimes = new();
            ListGroupes_Supprimes = new();
            Client_Livraison_72H = new();
            Client_Prospect = new();
            Client_Code = new();
            Client_Bloque = new();
            Client_Impression_Facture = new();
            Client_Nb_Facture_Edition = new();
            Client_Transporteurs = new();
            Client_Direct_Delai_Livraison_En_Heures = new();
            Client_Direct_Delai_Livraison_En_Heures_Selected = new();
            Client_Depot_Delai_Livraison_En_Heures = new();
            Client_Depot_Delai_Livraison_En_Heures_Selected = new();
            Client_Packing_List = new();
            Prestataire_Secteur_Prestataire = new();
            Fournisseur_Code = new();
            Fournisseur_Bloque = new();
            Fournisseur_Tranche_Tarif = new();
            Fournisseur_Date_Debut_Fermeture = new();
            Fournisseur_Date_Fin_Fermeture = new();
            Fournisseur_Compte_Payeur = new();
            Fournisseur_Commentaire = new();
            Fournisseur_Incoterm_Ville = new();
            Fournisseur_Incoterm_Droit_Douane = new();
            Fournisseur_Grand_Import = new();
            Fournisseur_Incoterm_Fret_Maritime = new();
            Fournisseur_Incoterm_Transport = new();
            Fournisseur_Incoterm_Assurance = new();
            Fournisseur_Nb_Jrs_Livraison = new();
            Fournisseur_Secteur = new();
            Fournisseur_Incoterm = new();
            Fournisseur_Taux_TVA = new();
            Fournisseur_Mode_Reglement = new();
            Fournisseur_Delai_Reglement = new();
            Fournisseur_Devise = new();
            Fournisseur_Forfait_Transport = new();
            Fournisseur_Maritime = new();
            Fournisseur_Remise_Documentaire = new();
            Fournisseur_Echange_Palette_Obligatoire = new();
            Fournisseur_Agent = new();
            Fournisseur_Lot_Definition = new();
            Fournisseur_Lot_Mode_Identification_UVC = new();
            Fournisseur_Lot_Mode_Identification_UVC_DDM = new();
            Code = new();
            Code_Fournisseur = new();
            Client_Salarie_Representant = new();
            Client_Messagerie = new();
            Client_Backorder = new();
            Client_Assurance_Credit = new();
            Client_Assurance_Credit_Demande = new();
            Client_Montant_Livraison_Gratuite = new();
            Contact_Principal = new();
            Condition_Reglement = new();
            Client_Comptabilite_Echeance = new();
            Client_Solde_En_Cours_OF = new();
            Client_Comptabilite_RETE = new();
            Client_Delai_Paiement = new();
            Client_Comptabilite_Lettrage = new();
            Client_Comptabilite_Boost = new();
            Client_Impaye_OF = new();
            Entreprise_Compte_Payeur = new();
            Client_Coefficient_habillage_prix_defaut = new();
            Client_Bulletin_Analyse = new();
            Client_Mauvais_Payeur = new();
            Client_Forfait_Transport = new();
            Client_Compte_Payeur = new();
            Client_Commentaire = new();
            Client_Commentaire_Facture = new();
            Client_Commentaire_BA = new();
            Client_Code_Groupement = new();
            Client_Objet_Facture_Client = new();
            Date_Passage_Prospect_Client = new();
            Client_Gratuite = new();
            Client_ForceProforma = new();
            Client_Blocage_Si_Facture_Non_Payee = new();
            Client_Date_Desarchivage = new();
            Client_Date_Rep = new();
            Client_IsRepable = new();
            Client_IsRepableButNotFacturable = new();
            Client_Export = new();
            Client_Generer_Tarif = new();
            Client_Generer_Tarif_Centrale = new();
            Client_Dep_Client_Force = new();
            Client_Depart = new();
            // The numbered Franco and Transport fields are created one per suffix, in the same
            // order as their Transport counterparts.
            Client_Franco1 = new();
            Client_Franco2 = new();
            Client_Franco5 = new();
            Client_Franco8 = new();
            Client_Franco10 = new();
            Client_Franco13 = new();
            Client_Franco15 = new();
            Client_Franco21 = new();
            Client_Transport1 = new();
            Client_Transport2 = new();
            Client_Transport5 = new();
            Client_Transport8 = new();
            Client_Transport10 = new();
            Client_Transport13 = new();
            Client_Transport15 = new();
            Client_Transport21 = new();
            Client_Salarie_ADV = new();
            Client_Secteur = new();
            Client_Taux_TVA = new();
            Client_Mode_Reglement = new();
            Client_Delai_Reglement = new();
            Client_Type_Client = new();
            Fournisseur_Lot_Mode_Identification_Colis = new();
            Fournisseur_Lot_Mode_Identification_Colis_DDM = new();
            Fournisseur_Lot_Definition_En = new();
            Fournisseur_Lot_Mode_Identification_UVC_En = new();
            Fournisseur_Lot_Mode_Identification_UVC_DDM_En = new();
            Fournisseur_Lot_Mode_Identification_Colis_En = new();
            Fournisseur_Lot_Mode_Identification_Colis_DDM_En = new();
            Transporteur_Commentaire_Transporteur = new();
            Transporteur_Identifiant_Client = new();
            Transporteur_Non_Echange_Palette = new();
            Transporteur_URL_Tracking = new();
            Taux_TVA_Transport = new();
            // Kept as the last statement, after every field instance above exists.
            EndConstructor();
        }
        #endregion

        #region Fournisseur
        /// <summary>
        /// Supplier choice lists; [Reactive] raises a property change when a whole new list is
        /// assigned, not when items inside a list change.
        /// </summary>
        [Reactive] public List<Vue_Delai_Reglement_List> Fournisseur_List_Delai_Reglement { get; set; }
        [Reactive] public List<Vue_Mode_Reglement_List> Fournisseur_List_Mode_Reglement { get; set; }
        [Reactive] public List<Vue_Incoterm_List> Fournisseur_List_Incoterm { get; set; }
        [Reactive] public List<Vue_Secteur_List> Fournisseur_List_Secteur { get; set; }
        [Reactive] public List<Vue_Devise_List> Fournisseur_List_Devise { get; set; }
        [Reactive] public List<Vue_Fournisseur_List> Fournisseur_List_Agent { get; set; }
        [Reactive] public List<string> Fournisseur_List_Compte_Payeur { get; set; }
        [Reactive] public List<Vue_Taux_TVA_List> Fournisseur_List_Taux_TVA { get; set; }

        /// <summary>
        /// Supplier lot identification fields, each with an _En counterpart created alongside it in
        /// the constructor.
        /// </summary>
        [Reactive] public VerificationField<string> Fournisseur_Lot_Mode_Identification_Colis { get; set; }
        [Reactive] public VerificationField<string> Fournisseur_Lot_Mode_Identification_Colis_DDM { get; set; }
        [Reactive] public VerificationField<string> Fournisseur_Lot_Definition_En { get; set; }
        [Reactive] public VerificationField<string> Fournisseur_Lot_Mode_Identification_UVC_En { get; set; }
        [Reactive] public VerificationField<string> Fournisseur_Lot_Mode_Identification_UVC_DDM_En { get; set; }
        [Reactive] public VerificationField<string> Fournisseur_Lot_Mode_Identification_Colis_En { get; set; }
        [Reactive] public VerificationField<string> Fournisseur_Lot_Mode_Identification_Colis_DDM_En { get; set; }
        #endregion

        #region Transporteur
        [Reactive] public VerificationField<string> Transporteur_Commentaire_Transporteur { get; set; }
        [Reactive] public VerificationField<string> Transporteur_Identifiant_Client { get; set; }
        [Reactive] public VerificationField<bool> Transporteur_Non_Echange_Palette { get; set; }
        [Reactive] public VerificationField<string> Transporteur_URL_Tracking { get; set; }
        /// <summary>
        /// Holds one entry chosen from List_Taux_TVA_Transport.
        /// </summary>
        [Reactive] public VerificationField<Vue_Taux_TVA_List> Taux_TVA_Transport { get; set; }
        [Reactive] public List<Vue_Taux_TVA_List> List_Taux_TVA_Transport { get; set; }
        /// <summary>
        /// Subcontractors of the carrier; the save adds the new rows that name a subcontractor,
        /// updates the stored ones and deletes those moved to the _Supprimes list.
        /// </summary>
        [Reactive] public BindingList<Transporteur_Sous_TraitanceItemViewModel> Transporteur_ListTransporteur_Sous_Traitance { get; set; } = new BindingList<Transporteur_Sous_TraitanceItemViewModel>();
        /// <summary>
        /// Used by the remove command as the fallback row when no subcontractor row is passed as
        /// the parameter.
        /// </summary>
        [Reactive] public Transporteur_Sous_TraitanceItemViewModel Transporteur_Sous_Traitance_Selected { get; set; }
        /// <summary>
        /// Initialised at declaration, so the remove command can add to it without a null check.
        /// </summary>
        [Reactive] public List<Transporteur_Sous_TraitanceItemViewModel> Transporteur_ListTransporteur_Sous_Traitance_Supprimes { get; set; } = new List<Transporteur_Sous_TraitanceItemViewModel>();
        #endregion

        #region Verifications by role
        /// <summary>
        /// A client rule applies only while the company is a client; otherwise the field passes.
        /// </summary>
        Tuple<bool, string> VerificationForClient(Func<Tuple<bool, string>> verification)
        {
            // A null IsClient field or a false or null Value counts as not a client. In that case
            // the wrapped rule is never run. Example: with IsClient.Value false, a client rule on
            // an empty field still yields OK.
            if (IsClient?.Value == true)
                return verification();
            // Passing result with an empty message, the same shape the wrapped rule returns.
            return new Tuple<bool, string>(Verifications.OK, string.Empty);
        }

        /// <summary>
        /// A supplier rule applies only while the company is a supplier; otherwise the field passes.
        /// </summary>
        Tuple<bool, string> VerificationForFournisseur(Func<Tuple<bool, string>> verification)
        {
            // Same test as the client wrapper, on IsFournisseur. A null field or a false or null
            // value skips the rule.
            if (IsFournisseur?.Value == true)
                return verification();
            return new Tuple<bool, string>(Verifications.OK, string.Empty);
        }
        #endregion

        /// <summary>
        /// Fills the verification fields named like the company's own properties from the entity.
        /// </summary>
        public async Task UpdateContentSimple(Entreprise item)
        {
            // Task.Delay(0) returns an already completed task, so the await does not yield and the
            // method runs to the end synchronously.
            await Task.Delay(0);
            // A null entity leaves every field as it is.
            if (item != null)
                SetPropertiesInVerificationFields(this, item);
        }

        #region Commands
        /// <summary>
        /// Each command stays null until its Initialize…Command method below assigns it; the
        /// private setter leaves that assignment to this class.
        /// </summary>
        public ReactiveCommand<object, Unit> AddContactCommand { get; private set; }
        public ReactiveCommand<object, Unit> DuplicateContactCommand { get; private set; }
        public ReactiveCommand<object, Unit> RemoveContactCommand { get; private set; }
        public ReactiveCommand<object, Unit> UpdateContactCommand { get; private set; }
        public ReactiveCommand<object, Unit> AddAdresse_EntrepriseCommand { get; private set; }
        public ReactiveCommand<object, Unit> DuplicateAdresse_EntrepriseCommand { get; private set; }
        public ReactiveCommand<object, Unit> RemoveAdresse_EntrepriseCommand { get; private set; }
        public ReactiveCommand<object, Unit> UpdateAdresse_EntrepriseCommand { get; private set; }
        public ReactiveCommand<object, Unit> AddInformations_BancaireCommand { get; private set; }
        public ReactiveCommand<object, Unit> DuplicateInformations_BancaireCommand { get; private set; }
        public ReactiveCommand<object, Unit> RemoveInformations_BancaireCommand { get; private set; }
        public ReactiveCommand<object, Unit> UpdateInformations_BancaireCommand { get; private set; }
        public ReactiveCommand<object, Unit> Import_ArticleCommand { get; private set; }
        public ReactiveCommand<object, Unit> Import_Article_ExcluCommand { get; private set; }
        public ReactiveCommand<object, Unit> BrowseFichier_LogoCommand { get; private set; }
        public ReactiveCommand<object, Unit> RemoveGroupeCommand { get; private set; }
        public ReactiveCommand<object, Unit> RemoveTransporteur_Sous_TraitanceCommand { get; private set; }
        public ReactiveCommand<object, Unit> ShowReportCreditSafeCommand { get; private set; }

        /// <summary>
        /// Opens the child edit form in a window and adds what it returns to the list, as the
        /// update handlers of the address, contact and bank rows do.
        /// </summary>
        private async Task AddFromWindowAsync<TEditViewModel, TRow>(Func<string, TEditViewModel> create, BindingList<TRow> list) where TEditViewModel : ObservableEditItemViewModel where TRow : class
        {
            // The code from the waiting-form service is handed to the child form through create
            // and then awaited, which ties the result read below to this window.
            string code = WaitingFormService.Current.InitializeAction("Entreprise");
            // The child form is only built inside the lazy wrapper, once the code is known.
            await new LazyViewModel<TEditViewModel>(() => create(code)).NavigateInWindowAndWaitAsync();
            // The returned object is cast with as. A result that is not a TRow, including null,
            // reaches TryToAdd as null.
            object _Added = await WaitingFormService.Current.WaitForActionEndingAsync(code);
            // When the list is null the form is still shown, and its result is dropped.
            list?.TryToAdd(_Added as TRow);
        }

        /// <summary>
        /// Adds a copy of the selected row as a new row (identifier 0).
        /// </summary>
        private static void DuplicateRow<TRow>(TRow selected, BindingList<TRow> list) where TRow : class, new()
        {
            // Nothing happens without a selected row and a list.
            if (selected == null || list == null)
                return;
            var copy = new TRow();
            // Copies every property except Identifiant from the selected row. The copy therefore
            // keeps the default identifier of a fresh TRow.
            ManipulationProperties.SetProperties(copy, selected, new List<string>() { "Identifiant" });
            // The copy is appended, and the selected row stays in the list unchanged.
            list.TryToAdd(copy);
        }

        /// <summary>
        /// The child form gets a null item together with the waiting code. The form's result is
        /// added to the contact rows.
        /// </summary>
        private void InitializeAddContactCommand() => AddContactCommand = Command.Create(async x => await AddFromWindowAsync(code => new ContactEditItemViewModel(null, code), Contacts?.Value), this);
        /// <summary>
        /// Duplicates the row in Contacts_Selected, the contact currently selected.
        /// </summary>
        private void InitializeDuplicateContactCommand() => DuplicateContactCommand = Command.Create(x => DuplicateRow(Contacts_Selected, Contacts?.Value), this);
        private void InitializeRemoveContactCommand() => RemoveContactCommand = Command.Create(x => Supprimer_4(), this);
        private void InitializeUpdateContactCommand() => UpdateContactCommand = Command.Create(x => PerformManageCtcsAsync(), this);

        /// <summary>
        /// Same add pattern as contacts, using the address form and the Adresse_Entreprises rows.
        /// </summary>
        private void InitializeAddAdresse_EntrepriseCommand() => AddAdresse_EntrepriseCommand = Command.Create(async x => await AddFromWindowAsync(code => new Adresse_EntrepriseEditItemViewModel(null, code), Adresse_Entreprises?.Value), this);
        private void InitializeDuplicateAdresse_EntrepriseCommand() => DuplicateAdresse_EntrepriseCommand = Command.Create(x => DuplicateRow(Adresse_Entreprises_Selected, Adresse_Entreprises?.Value), this);
        /// <summary>
        /// Addresses are removed through Supprimer, contacts through Supprimer_4 and bank details
        /// through Supprimer_5.
        /// </summary>
        private void InitializeRemoveAdresse_EntrepriseCommand() => RemoveAdresse_EntrepriseCommand = Command.Create(x => Supprimer(), this);
        private void InitializeUpdateAdresse_EntrepriseCommand() => UpdateAdresse_EntrepriseCommand = Command.Create(x => PerformManageAdres_EntsAsync(), this);

        /// <summary>
        /// Same add pattern again, using the bank-details form and the Informations_Bancaires rows.
        /// </summary>
        private void InitializeAddInformations_BancaireCommand() => AddInformations_BancaireCommand = Command.Create(async x => await AddFromWindowAsync(code => new Informations_Bancaire_EntrepriseEditItemViewModel(null, code), Informations_Bancaires?.Value), this);
        private void InitializeDuplicateInformations_BancaireCommand() => DuplicateInformations_BancaireCommand = Command.Create(x => DuplicateRow(Informations_Bancaires_Selected, Informations_Bancaires?.Value), this);
        private void InitializeRemoveInformations_BancaireCommand() => RemoveInformations_BancaireCommand = Command.Create(x => Supprimer_5(), this);
        private void InitializeUpdateInformations_BancaireCommand() => UpdateInformations_BancaireCommand = Command.Create(x => PerformManageInfos_BancsAsync(), this);

        /// <summary>
        /// Article choice through the import window: a ticked article not yet listed is added, an
        /// unticked listed one is moved to the deleted list.
        /// </summary>
        private IEnumerable<Tuple<bool, Vue_Article_List>> ChooseArticles(IEnumerable<long> alreadyListed)
        {
            // Each article already listed is sent to the window as a stub that carries only its
            // Identifiant, together with a null supplier.
            var is_ok = Window_Displayer_Service.Current.Get<Import_CPVViewModel>(Window_Displayer_Service_Keys.Import_CPV, new Tuple<Vue_Fournisseur_List, ObservableCollection<Vue_Article_List>>(null, new ObservableCollection<Vue_Article_List>(alreadyListed.Select(id => new Vue_Article_List() { Identifiant = id }))));
            // A window that returns null, or a Result other than true, yields an empty sequence,
            // so the calling command changes nothing.
            if (is_ok?.Result != true)
                return Enumerable.Empty<Tuple<bool, Vue_Article_List>>();
            // Every row of the window comes back with its ticked flag, ticked or not. ToList fixes
            // the sequence once, before the callers start editing their own lists.
            return is_ok.List.Select(x => new Tuple<bool, Vue_Article_List>(x.Selected, x.Item)).ToList();
        }

        private void InitializeImport_ArticleCommand() => Import_ArticleCommand = Command.Create(x =>
        {
            // Both lists are created if null before they are read.
            ListArticle ??= new BindingList<Client_ArticleItemViewModel>();
            ListArticle_Supprimes ??= new List<Client_ArticleItemViewModel>();
            // Only rows that have an Article_Selected are sent as already listed. Rows without one
            // are ignored by the matching below.
            foreach (var choice in ChooseArticles(ListArticle.Where(a => a.Article_Selected != null).Select(a => a.Article_Selected.Identifiant)))
            {
                // Matches on the article identifier, so the first listed row wins if an article
                // appears twice.
                var listed = ListArticle.FirstOrDefault(a => a.Article_Selected?.Identifiant == choice.Item2.Identifiant);
                // Example: listed ids {5, 8}, window returns (true 5), (false 8), (true 12). 5
                // stays, 8 moves to ListArticle_Supprimes, and 12 is added. Ticked-and-listed and
                // unticked-and-unlisted choices change nothing.
                if (choice.Item1 && listed == null)
                    ListArticle.Add(new Client_ArticleItemViewModel() { Article_Selected = ManipulationProperties.SetProperties(new Vue_Article_List_Light(), choice.Item2) });
                else if (!choice.Item1 && listed != null)
                    ListArticle.TryToRemove(listed, ListArticle_Supprimes);
            }
        }, this);

        private void InitializeImport_Article_ExcluCommand() => Import_Article_ExcluCommand = Command.Create(x =>
        {
            // Same ??= guard as the article import, on the excluded-article lists.
            ListArticle_Exclu ??= new BindingList<Vue_Client_Article_RHD_List>();
            ListArticle_Exclu_Supprimes ??= new List<Vue_Client_Article_RHD_List>();
            // Excluded rows store the article as a plain identifier, so it is passed on as is.
            foreach (var choice in ChooseArticles(ListArticle_Exclu.Select(a => a.Article)))
            {
                var listed = ListArticle_Exclu.FirstOrDefault(a => a.Article == choice.Item2.Identifiant);
                if (choice.Item1 && listed == null)
                    ListArticle_Exclu.Add(new Vue_Client_Article_RHD_List() { Article = choice.Item2.Identifiant, Client = AssociatedItem?.Identifiant ?? 0 });
                else if (!choice.Item1 && listed != null)
                    ListArticle_Exclu.TryToRemove(listed, ListArticle_Exclu_Supprimes);
            }
        }, this);

        private void InitializeBrowseFichier_LogoCommand() => BrowseFichier_LogoCommand = Command.Create(async x =>
        {
            // The picture picker's result replaces the logo value only when it is not null.
            var fichier_Logo = await ShellViewModel.Current.ActionToPickAPicture();
            // A cancelled choice keeps the current logo.
            if (fichier_Logo != null)
                Fichier_Logo.Value = fichier_Logo;
        }, this);

        private void InitializeRemoveGroupeCommand() => RemoveGroupeCommand = Command.Create(x =>
        {
            // Ensures the deleted list exists before anything can be moved into it.
            ListGroupes_Supprimes ??= new List<GroupeItemViewModel>();
            // && stops early, so no confirmation is asked when no group is selected.
            if (Groupe_Selectionne != null && MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Êtes-vous sûr de vouloir supprimer l'élément sélectionné ?", true))
                List_Groupes?.TryToRemove(Groupe_Selectionne, ListGroupes_Supprimes);
        }, this);

        private void InitializeRemoveTransporteur_Sous_TraitanceCommand() => RemoveTransporteur_Sous_TraitanceCommand = Command.Create(x =>
        {
            // A parameter that is a subcontractor row takes priority. Any other parameter, null
            // included, falls back to the selected row.
            var selected = x as Transporteur_Sous_TraitanceItemViewModel ?? Transporteur_Sous_Traitance_Selected;
            if (selected != null && MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Êtes-vous sûr de vouloir supprimer l'élément sélectionné ?", true))
                Transporteur_ListTransporteur_Sous_Traitance?.TryToRemove(selected, Transporteur_ListTransporteur_Sous_Traitance_Supprimes);
        }, this);

        /// <summary>
        /// Shows the last Credit Safe report stored for the company.
        /// </summary>
        private void InitializeShowReportCreditSafeCommand() => ShowReportCreditSafeCommand = Command.Create(async x =>
        {
            // An unsaved company (no item, or identifier 0) returns without any message.
            if ((AssociatedItem?.Identifiant ?? 0) == 0)
                return;
            // The store is asked for the company's last stored request by its identifier.
            var request = await DataAccessService.Current.creditsafe_requestDataStore.GetLastOfEntreprise(AssociatedItem.Identifiant);
            if (request == null)
                MessageBoxService.Current.ShowMessageBoxInformation("Aucun rapport Crédit Safe pour cette entreprise.", true);
            else
                MessageBoxService.Current.ShowMessageBoxInformation("Rapport Crédit Safe du " + request.date_request?.ToString("d") + Environment.NewLine + request.jsondata, true);
        }, this);
        #endregion
    }
}
