/*
 * Holds the article edit view model's editable state and commands. Three multi-select lists
 * (clients, suppliers, contaminants) each keep a live collection plus a baseline list, and
 * computed properties diff the two to find rows added or removed since the baseline. The
 * constructor gives every VerificationField and child collection a starting value. Each child
 * BindingList is paired with a plain list for rows removed from it. Each command property stays
 * null until its Initialize method wraps the private async handler with Command.Create. The
 * handlers act on the current selection: pick or email a photo, generate an EAN13 code, or remove
 * a selected child row.
 */
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using SelvoFen.Strings;
using ReactiveUI;
using Splat;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using ReactiveUI.Fody.Helpers;
using System.IO;
using System.Security.Cryptography;
using SelvoFen.App.Rise.Mvvm.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// 
    /// </summary>
    /// <seealso cref="SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base.BaseBase_ArticleEditItemViewModel{SelvoFen.Entities.Article}" />
    public partial class ArticleEditItemViewModel : BaseBase_ArticleEditItemViewModel<Entities.Article>
    {

        /// <summary>
        /// Live client selection, wrapped in a VerificationField; its Value is the collection
        /// compared against Article_Clients_Base.
        /// </summary>
        [ReactiveAttribute]
        public VerificationField<ObservableCollection<Vue_Client_List>> Article_Clients { get; set; }

        /// <summary>
        /// Baseline client list against which the live selection is diffed; the constructor sets it
        /// to an empty list, so before any load every selected client counts as added.
        /// </summary>
        [ReactiveAttribute]
        public List<Vue_Client_List> Article_Clients_Base { get; set; }

        /// <summary>
        /// Clients in the baseline but no longer in the live selection. A null field, Value or
        /// baseline is treated as empty. Matching uses Contains, so it follows the element type's
        /// Equals. Example: baseline {A, B}, selection {B, C} gives {A}. Each call rebuilds the
        /// list by scanning one list for each element of the other.
        /// </summary>
        public List<Vue_Client_List> Article_Clients_Removed
        {
            get
            {
                return
                    (this.Article_Clients_Base ?? new List<Vue_Client_List>()).Where(x => !(this.Article_Clients?.Value ?? new ObservableCollection<Vue_Client_List>()).Contains(x)).ToList();
            }
        }

        /// <summary>
        /// Mirror of Article_Clients_Removed: clients in the live selection but not in the
        /// baseline. With baseline {A, B} and selection {B, C}, the result is {C}. A client that is
        /// removed and then added back matches the baseline again, so it appears in neither diff.
        /// </summary>
        public List<Vue_Client_List> Article_Clients_Added
        {
            get
            {
                return
                   (this.Article_Clients?.Value ?? new ObservableCollection<Vue_Client_List>()).Where(x => !(this.Article_Clients_Base ?? new List<Vue_Client_List>()).Contains(x)).ToList();
            }
        }

        /// <summary>
        /// Live supplier selection, diffed against Article_Fournisseurs_Base the same way the
        /// client selection is.
        /// </summary>
        [ReactiveAttribute]
        public VerificationField<ObservableCollection<Vue_Fournisseur_List>> Article_Fournisseurs { get; set; }

        /// <summary>
        /// Baseline supplier list; starts empty from the constructor.
        /// </summary>
        [ReactiveAttribute]
        public List<Vue_Fournisseur_List> Article_Fournisseurs_Base { get; set; }

        /// <summary>
        /// Suppliers in the baseline but missing from the live selection, with null on either side
        /// read as empty and matching done by Equals through Contains.
        /// </summary>
        public List<Vue_Fournisseur_List> Article_Fournisseurs_Removed
        {
            get
            {
                return
                    (this.Article_Fournisseurs_Base ?? new List<Vue_Fournisseur_List>()).Where(x => !(this.Article_Fournisseurs?.Value ?? new ObservableCollection<Vue_Fournisseur_List>()).Contains(x)).ToList();
            }
        }

        /// <summary>
        /// Suppliers in the live selection but not in the baseline; an empty baseline makes every
        /// selected supplier appear here.
        /// </summary>
        public List<Vue_Fournisseur_List> Article_Fournisseurs_Added
        {
            get
            {
                return
                   (this.Article_Fournisseurs?.Value ?? new ObservableCollection<Vue_Fournisseur_List>()).Where(x => !(this.Article_Fournisseurs_Base ?? new List<Vue_Fournisseur_List>()).Contains(x)).ToList();
            }
        }

        [ReactiveAttribute]
        public List<Vue_Fournisseur_List> List_Article_Fournisseurs { get; set; }

        /// <summary>
        /// Live contaminant selection, diffed against Article_Contaminants_Base with the same rules
        /// as clients and suppliers.
        /// </summary>
        [ReactiveAttribute]
        public VerificationField<ObservableCollection<Vue_Contaminant_List>> Article_Contaminants { get; set; }

        /// <summary>
        /// Baseline contaminant list; starts empty from the constructor.
        /// </summary>
        [ReactiveAttribute]
        public List<Vue_Contaminant_List> Article_Contaminants_Base { get; set; }

        /// <summary>
        /// Contaminants in the baseline that are no longer selected; null collections count as
        /// empty.
        /// </summary>
        public List<Vue_Contaminant_List> Article_Contaminants_Removed
        {
            get
            {
                return
                    (this.Article_Contaminants_Base ?? new List<Vue_Contaminant_List>()).Where(x => !(this.Article_Contaminants?.Value ?? new ObservableCollection<Vue_Contaminant_List>()).Contains(x)).ToList();
            }
        }

        /// <summary>
        /// Contaminants selected now but absent from the baseline; with baseline {X} and selection
        /// {X, Y} this returns {Y}.
        /// </summary>
        public List<Vue_Contaminant_List> Article_Contaminants_Added
        {
            get
            {
                return
                   (this.Article_Contaminants?.Value ?? new ObservableCollection<Vue_Contaminant_List>()).Where(x => !(this.Article_Contaminants_Base ?? new List<Vue_Contaminant_List>()).Contains(x)).ToList();
            }
        }

        [ReactiveAttribute]
        public List<Vue_Contaminant_List> List_Article_Contaminants { get; set; }

        [ReactiveAttribute]
        public List<Vue_Article_ACV_Info_List> List_ACV { get; set; }

        /// <summary>
        /// Sets the by pass service.
        /// </summary>
        /// <returns></returns>
        public override void SetByPassService()
        {
            // Registers a factory under the NewArticle_Form_Validation key that returns this
            // instance. The lambda captures this, so each lookup through the service gets this
            // view model as it is at that moment, not a copy.
            ByPassService_WithReturn.Current.Initialize(
                ByPassService_WithReturn_Keys.NewArticle_Form_Validation, () => this);
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ArticleEditItemViewModel"/> class.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="_comeFrom">The come from.</param>
        public ArticleEditItemViewModel(Article item, ComeFromModuleArticle _comeFrom)
            : base(item, _comeFrom == ComeFromModuleArticle.NonMarchandise)
        {
            //Initialisation des VerificationField
            Alerte_Stock = new VerificationField<int?>();
            //Logistique
            Type_Transport = new VerificationField<bool?>();
            // Boolean flags fall into two groups. Fields created with an explicit false start as
            // false, while those built with no argument, such as Type_Transport or Secteur_Tarif,
            // start with the type's default, which is null for bool?. A view that treats null as
            // "not set" would show these two groups differently.
            Valide = new VerificationField<bool?>(false);
            Surveillance = new VerificationField<bool?>(false);
            Sensible = new VerificationField<bool?>(false);
            // Non-nullable bool fields also get an explicit false; this is the same value as the
            // type default, but it keeps the initial state visible next to the nullable ones.
            Controle_Liberatoire = new VerificationField<bool>(false);
            Controle_Etiquette = new VerificationField<bool>(false);
            RachatCentraliaa = new VerificationField<bool>(false);

            Alerte_Appro = new VerificationField<bool>(false);
            IsRep = new VerificationField<bool>(false);
            IsRepable = new VerificationField<bool>(false);
            IsRepFacturable = new VerificationField<bool>(false);
            Date_Dernier_Controle_Etiquette = new VerificationField<DateTime?>();
            Secteur_Tarif = new VerificationField<bool?>();

            Vrac = new VerificationField<bool?>(false);
            // The purchase price date defaults to DateTime.Today at construction, i.e. midnight of
            // the day the view model is built, while the price itself starts null.
            Date_Prix_Achat = new VerificationField<DateTime?>(DateTime.Today);
            Prix_Achat = new VerificationField<double?>();
            // IsNotMarchandise is built with no initial value, which is false for bool. Its Value
            // is later passed to EAN13Generation.
            IsNotMarchandise = new VerificationField<bool>();
            Is_Transport = new VerificationField<bool>(false);

            Non_Certifie_GFSI = new VerificationField<bool>(false);

            Total_I = new VerificationField<double?>();
            Total_I_Cumule = new VerificationField<double?>();
            Total_Net_Net = new VerificationField<double?>();

            Regroupement_Appro = new VerificationField<string>();
            Dep_Depot = new VerificationField<string>();
            Cout_Transport_Depot = new VerificationField<double?>();
            Port_Fournisseur_Depot = new VerificationField<double?>();
            // Lookup-style fields (referent article, eco-packaging nomenclature, validating
            // employee) start with no selection, so code reading their Value must handle null.
            Article_Referent = new VerificationField<Vue_Article_List_Light>();
            Nomenclature_Eco_Emballage = new VerificationField<Vue_Nomenclature_Eco_Emballage_List>();

            Date_Appro = new VerificationField<DateTime?>();

            Definition = new VerificationField<string>();
            Denomination_Legale = new VerificationField<string>();
            Aggrement_Sanitaire = new VerificationField<string>();
            DDM_Legal = new VerificationField<string>();
            Declaration_Etiquetage = new VerificationField<string>();
            Conservation = new VerificationField<string>();
            Text_Reglementaire = new VerificationField<string>();
            Auxiliaire_Technologique = new VerificationField<string>();
            Decision_CTCPA = new VerificationField<string>();
            Contenance = new VerificationField<string>();
            DDM_Legal_Ouverture = new VerificationField<string>();
            Gerbable = new VerificationField<bool>(false);
            Impression_Etiquettes_Colis = new VerificationField<bool>(false);
            Libelle_Caracteristique_Nutritionnel = new VerificationField<string>();
            Support = new VerificationField<string>();

            ContreValidation_FT = new VerificationField<bool>(false);
            Contrevalidation_FT_Date = new VerificationField<DateTime?>();
            ContreValidation_FT_Salarie = new VerificationField<Vue_Salarie_List>();

            // English counterparts of the regulatory text fields above, each started separately so
            // the two languages never share a VerificationField instance.
            Definition_En = new VerificationField<string>();
            Denomination_Legale_En = new VerificationField<string>();
            Aggrement_Sanitaire_En = new VerificationField<string>();
            DDM_Legal_En = new VerificationField<string>();
            Declaration_Etiquetage_En = new VerificationField<string>();
            Conservation_En = new VerificationField<string>();
            Text_Reglementaire_En = new VerificationField<string>();
            Auxiliaire_Technologique_En = new VerificationField<string>();
            Decision_CTCPA_En = new VerificationField<string>();
            Contenance_En = new VerificationField<string>();
            DDM_Legal_Ouverture_En = new VerificationField<string>();
            Libelle_Caracteristique_Nutritionnel_En = new VerificationField<string>();
            Support_En = new VerificationField<string>();

            Export = new VerificationField<bool>(false);

            Export_SEPAL = new VerificationField<bool>(false);

            // Checklist flags all start unchecked.
            Check_List_FTF = new VerificationField<bool>(false);
            Check_List_Certification = new VerificationField<bool>(false);
            Check_List_Diagramme = new VerificationField<bool>(false);
            Check_List_Echantillon = new VerificationField<bool>(false);
            Check_List_DDM_Totale = new VerificationField<bool>(false);
            Check_List_Analyse_Contaminant = new VerificationField<bool>(false);
            Check_List_Etude_Fraude = new VerificationField<bool>(false);
            Check_List_Certification_Emballage = new VerificationField<bool>(false);

            // Photo field starts with no file; BrowseFichier_PhotoCommandAsync fills it and
            // SendFichier_PhotoCommandAsync reads its Contenu bytes.
            Fichier_Photo = new VerificationField<FichierItemViewModel>();

            // Each BindingList shown in the form gets a companion List with the "_Supprimes"
            // suffix. The Remove…CommandAsync handlers pass both to TryToRemove together with the
            // selected row.
            ListArticle_Associes = new BindingList<Article_ArticleItemViewModel>();
            ListArticle_Associes_Supprimes = new List<Article_ArticleItemViewModel>();

            ListFAF_Article = new BindingList<FAF_ArticleItemViewModel>();
            ListFAF_Article_Supprimes = new List<FAF_ArticleItemViewModel>();

            ListPrix_Achat_Article = new BindingList<Prix_Achat_ArticleItemViewModel>();
            ListPrix_Achat_Article_Supprimes = new List<Prix_Achat_ArticleItemViewModel>();

            ListArticle_Caracteristique_Physico_Chimique = new BindingList<Article_Caracteristique_Physico_ChimiqueItemViewModel>();
            ListArticle_Caracteristique_Physico_Chimique_Supprimes = new List<Article_Caracteristique_Physico_ChimiqueItemViewModel>();

            ListArticle_Caracteristique = new BindingList<Article_CaracteristiqueItemViewModel>();
            ListArticle_Caracteristique_Supprimes = new List<Article_CaracteristiqueItemViewModel>();

            ListComposition = new BindingList<CompositionItemViewModel>();
            ListComposition_Supprimes = new List<CompositionItemViewModel>();

            ListArticle_Emballage_Materiaux = new BindingList<Article_Emballage_MateriauxItemViewModel>();
            ListArticle_Emballage_Materiaux_Supprimes = new List<Article_Emballage_MateriauxItemViewModel>();

            // Selections start as fields without a value while baselines start as empty lists.
            // Until a load fills them, all three Added and Removed diffs return empty lists.
            Article_Clients = new VerificationField<ObservableCollection<Vue_Client_List>>();
            Article_Clients_Base = new List<Vue_Client_List>();

            Article_Fournisseurs = new VerificationField<ObservableCollection<Vue_Fournisseur_List>>();
            Article_Fournisseurs_Base = new List<Vue_Fournisseur_List>();

            Article_Contaminants = new VerificationField<ObservableCollection<Vue_Contaminant_List>>();
            Article_Contaminants_Base = new List<Vue_Contaminant_List>();

            // comeFrom is assigned before EndConstructor is called, so it is already set for
            // whatever that call does. The base constructor only received the boolean derived from
            // it, true only for NonMarchandise.
            this.comeFrom = _comeFrom;

            EndConstructor();
        }

        /// <summary>
        /// Gets the browse fichier_ photo command.
        /// </summary>
        /// <value>The browse fichier_ photo command.</value>
        public ReactiveCommand<object, Unit> BrowseFichier_PhotoCommand { get; private set; }

        /// <summary>
        /// Browses the fichier_ photo command asynchronous.
        /// </summary>
        /// <param name="sender">The sender.</param>
        private async void BrowseFichier_PhotoCommandAsync(object sender)
        {
            // Waits for the shell's picture picker. A null result leaves the current photo
            // untouched, and the value is only assigned when the photo field itself exists.
            var res = await ShellViewModel.Current.ActionToPickAPicture.Invoke();
            if (res != null && Fichier_Photo != null)
            {
                Fichier_Photo.Value = res;
            }
        }

        /// <summary>
        /// Initializes the browse fichier_ photo command.
        /// </summary>
        private void InitializeBrowseFichier_PhotoCommand()
        {
            // Wraps the async handler in a ReactiveCommand taking an object parameter; until this
            // runs, BrowseFichier_PhotoCommand is null.
            BrowseFichier_PhotoCommand = Command.Create<object>(BrowseFichier_PhotoCommandAsync, this);
        }

        /// <summary>
        /// Gets the send fichier_ photo command.
        /// </summary>
        /// <value>The send fichier_ photo command.</value>
        public ReactiveCommand<object, Unit> SendFichier_PhotoCommand { get; private set; }

        /// <summary>
        /// Sends the fichier_ photo command asynchronous.
        /// </summary>
        /// <param name="sender">The sender.</param>
        private async void SendFichier_PhotoCommandAsync(object sender)
        {
            if (Fichier_Photo.Value != null)
            {
                // attachments stays null when the photo has no content bytes, so the mail is then
                // opened without any attachment.
                var attachments = default(List<string>);
                if (Fichier_Photo?.Value?.Contenu != null)
                {
                    attachments = new List<string>();
                    // The extension is fixed to jpg whatever format the stored bytes are in.
                    string extension = "jpg";
                    // Save the file to a temporary location
                    string tempFilePath = Path.Combine(Path.GetTempPath(), FilenameGenerator.GenerateRandomName(25) + "." + extension);
                    // Writes the raw Contenu bytes unchanged; the resulting path is then the only
                    // attachment passed on.
                    File.WriteAllBytes(tempFilePath, Fichier_Photo?.Value?.Contenu);
                    attachments.Add(tempFilePath);
                }

                // Opens a new mail with every text field empty and only the attachment list
                // filled.
                OutlookManipulator.OpenNewMailAndTestOutlookInstalled(string.Empty, string.Empty, string.Empty, attachments, string.Empty);
            }
        }

        /// <summary>
        /// Initializes the send fichier_ photo command.
        /// </summary>
        private void InitializeSendFichier_PhotoCommand()
        {
            // Binds SendFichier_PhotoCommand to its handler; the property is null before this
            // call.
            SendFichier_PhotoCommand = Command.Create<object>(SendFichier_PhotoCommandAsync, this);
        }

        /// <summary>
        /// Gets the generate EAN13 command.
        /// </summary>
        /// <value>The generate EAN13 command.</value>
        public ReactiveCommand<object, Unit> GenerateEAN13Command { get; private set; }

        /// <summary>
        /// Generates the EAN13 command asynchronous.
        /// </summary>
        /// <param name="sender">The sender.</param>
        private async void GenerateEAN13CommandAsync(object sender)
        {
            // Sets IsLoading before the awaited generation. IsNotMarchandise.Value is passed in,
            // so the generated code depends on that flag at the moment of the click.
            IsLoading = true;
            await EAN13Generation(IsNotMarchandise.Value);
        }

        /// <summary>
        /// Initializes the generate EAN13 command.
        /// </summary>
        private void InitializeGenerateEAN13Command()
        {
            // Binds GenerateEAN13Command to its handler; the property is null before this call.
            GenerateEAN13Command = Command.Create<object>(GenerateEAN13CommandAsync, this);
        }

        /// <summary>
        /// Gets the remove FAF command.
        /// </summary>
        /// <value>The remove FAF command.</value>
        public ReactiveCommand<object, Unit> RemoveFAFCommand { get; private set; }

        /// <summary>
        /// Removes the FAF command asynchronous.
        /// </summary>
        /// <param name="sender">The sender.</param>
        private async void RemoveFAFCommandAsync(object sender)
        {
            // Task.Delay(0) returns an already completed task, so execution continues
            // synchronously. Only the awaited recalculation below actually yields.
            await Task.Delay(0);
            // Passes the selected FAF row and the deleted-rows list to TryToRemove; the
            // null-conditional call skips everything if the list is null.
            ListFAF_Article?.TryToRemove(FAF_Article_Selectionne, ListFAF_Article_Supprimes);
            // Recalculation runs after the removal, so it sees the list without the removed row.
            await RecalculateFAF_Change();
        }

        /// <summary>
        /// Initializes the remove FAF command.
        /// </summary>
        private void InitializeRemoveFAFCommand()
        {
            // Binds RemoveFAFCommand to its handler; the property is null before this call.
            RemoveFAFCommand = Command.Create<object>(RemoveFAFCommandAsync, this);
        }

        /// <summary>
        /// Gets the remove articles_ associes command.
        /// </summary>
        /// <value>The remove articles_ associes command.</value>
        public ReactiveCommand<object, Unit> RemoveArticles_AssociesCommand { get; private set; }

        /// <summary>
        /// Removes the articles_ associes command asynchronous.
        /// </summary>
        /// <param name="sender">The sender.</param>
        private async void RemoveArticles_AssociesCommandAsync(object sender)
        {
            // Completes at once, as in the other remove handlers; it keeps the handler shape of
            // the async commands.
            await Task.Delay(0);
            // Hands the selected associated article and the deleted list to TryToRemove. Unlike
            // the FAF removal, no recalculation follows.
            ListArticle_Associes?.TryToRemove(Articles_Associes_Selectionne, ListArticle_Associes_Supprimes);
        }

        /// <summary>
        /// Initializes the remove articles_ associes command.
        /// </summary>
        private void InitializeRemoveArticles_AssociesCommand()
        {
            // Binds RemoveArticles_AssociesCommand to its handler; the property is null before
            // this call.
            RemoveArticles_AssociesCommand = Command.Create<object>(RemoveArticles_AssociesCommandAsync, this);
        }

        /// <summary>
        /// Gets the remove prix_ achat_ article command.
        /// </summary>
        /// <value>The remove prix_ achat_ article command.</value>
        public ReactiveCommand<object, Unit> RemovePrix_Achat_ArticleCommand { get; private set; }

        /// <summary>
        /// Removes the prix_ achat_ article command asynchronous.
        /// </summary>
        /// <param name="sender">The sender.</param>
        private async void RemovePrix_Achat_ArticleCommandAsync(object sender)
        {
            await Task.Delay(0);
            // Hands the selected purchase price row and its deleted list to TryToRemove; a null
            // list skips the call.
            ListPrix_Achat_Article?.TryToRemove(Prix_Achat_Article_Selectionne, ListPrix_Achat_Article_Supprimes);
        }

        /// <summary>
        /// Initializes the remove prix_ achat_ article command.
        /// </summary>
        private void InitializeRemovePrix_Achat_ArticleCommand()
        {
            // Binds RemovePrix_Achat_ArticleCommand to its handler; the property is null before
            // this call.
            RemovePrix_Achat_ArticleCommand = Command.Create<object>(RemovePrix_Achat_ArticleCommandAsync, this);
        }

        /// <summary>
        /// Gets the remove article_ caracteristique_ physico_ chimique command.
        /// </summary>
        /// <value>The remove article_ caracteristique_ physico_ chimique command.</value>
        public ReactiveCommand<object, Unit> RemoveArticle_Caracteristique_Physico_ChimiqueCommand { get; private set; }

        /// <summary>
        /// Removes the article_ caracteristique_ physico_ chimique command asynchronous.
        /// </summary>
        /// <param name="sender">The sender.</param>
        private async void RemoveArticle_Caracteristique_Physico_ChimiqueCommandAsync(object sender)
        {
            await Task.Delay(0);
            // Hands the selected physico-chemical characteristic and its deleted list to
            // TryToRemove; a null list skips the call.
            ListArticle_Caracteristique_Physico_Chimique?.TryToRemove(Article_Caracteristique_Physico_Chimique_Selectionne, ListArticle_Caracteristique_Physico_Chimique_Supprimes);
        }

        /// <summary>
        /// Initializes the remove article_ caracteristique_ physico_ chimique command.
        /// </summary>
        private void InitializeRemoveArticle_Caracteristique_Physico_ChimiqueCommand()
        {
            // Binds RemoveArticle_Caracteristique_Physico_ChimiqueCommand to its handler; the
            // property is null before this call.
            RemoveArticle_Caracteristique_Physico_ChimiqueCommand = Command.Create<object>(RemoveArticle_Caracteristique_Physico_ChimiqueCommandAsync, this);
        }

        /// <summary>
        /// Gets the remove article_ caracteristique command.
        /// </summary>
        /// <value>The remove article_ caracteristique command.</value>
        public ReactiveCommand<object, Unit> RemoveArticle_CaracteristiqueCommand { get; private set; }

        /// <summary>
        /// Removes the article_ caracteristique command asynchronous.
        /// </summary>
        /// <param name="sender">The sender.</param>
        private async void RemoveArticle_CaracteristiqueCommandAsync(object sender)
        {
            await Task.Delay(0);
            // Hands the selected characteristic and its deleted list to TryToRemove; a null list
            // skips the call.
            ListArticle_Caracteristique?.TryToRemove(Article_Caracteristique_Selectionne, ListArticle_Caracteristique_Supprimes);
        }

        /// <summary>
        /// Initializes the remove article_ caracteristique command.
        /// </summary>
        private void InitializeRemoveArticle_CaracteristiqueCommand()
        {
            // Binds RemoveArticle_CaracteristiqueCommand to its handler; the property is null
            // before this call.
            RemoveArticle_CaracteristiqueCommand = Command.Create<object>(RemoveArticle_CaracteristiqueCommandAsync, this);
        }

        /// <summary>
        /// Gets the remove article_ emballage_ materiaux command.
        /// </summary>
        /// <value>The remove article_ emballage_ materiaux command.</value>
        public ReactiveCommand<object, Unit> RemoveArticle_Emballage_MateriauxCommand { get; private set; }

        /// <summary>
        /// Removes the article_ emballage_ materiaux command asynchronous.
        /// </summary>
        /// <param name="sender">The sender.</param>
        private async void RemoveArticle_Emballage_MateriauxCommandAsync(object sender)
        {
            await Task.Delay(0);
            // Hands the selected packaging material row and its deleted list to TryToRemove; a
            // null list skips the call.
            ListArticle_Emballage_Materiaux?.TryToRemove(Article_Emballage_Materiaux_Selectionne, ListArticle_Emballage_Materiaux_Supprimes);
        }

        /// <summary>
        /// Initializes the remove article_ emballage_ materiaux command.
        /// </summary>
        private void InitializeRemoveArticle_Emballage_MateriauxCommand()
        {
            // Binds RemoveArticle_Emballage_MateriauxCommand to its handler; the property is null
            // before this call.
            RemoveArticle_Emballage_MateriauxCommand = Command.Create<object>(RemoveArticle_Emballage_MateriauxCommandAsync, this);
        }

        /// <summary>
        /// Gets the remove composition command.
        /// </summary>
        /// <value>The remove composition command.</value>
        public ReactiveCommand<object, Unit> RemoveCompositionCommand { get; private set; }

        /// <summary>
        /// Removes the composition command asynchronous.
        /// </summary>
        /// <param name="sender">The sender.</param>
        private async void RemoveCompositionCommandAsync(object sender)
        {
            await Task.Delay(0);
            // Hands the selected composition row and its deleted list to TryToRemove; a null list
            // skips the call.
            ListComposition?.TryToRemove(Composition_Selectionne, ListComposition_Supprimes);
        }

        /// <summary>
        /// Initializes the remove composition command.
        /// </summary>
        private void InitializeRemoveCompositionCommand()
        {
            // Binds RemoveCompositionCommand to its handler; the property is null before this
            // call.
            RemoveCompositionCommand = Command.Create<object>(RemoveCompositionCommandAsync, this);
        }

        /// <summary>
        /// Gets the contre validation command.
        /// </summary>
        /// <value>The contre validation command.</value>
        public ReactiveCommand<object, Unit> ContreValidationCommand { get; private set; }
    }
}
