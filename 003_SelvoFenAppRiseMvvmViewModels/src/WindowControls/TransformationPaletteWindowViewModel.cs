/*
 * Drives a window that turns stock from one pallet into a new pallet of another article. A source
 * pallet arrives from the constructor, a scan or a manual pick list; loading it fills the
 * available quantities, proposes a free address and shows the article picture. Reactive
 * subscriptions keep unit, case and pallet quantities converted into each other, both for the
 * amount taken and the amount created. Validation checks the quantities, saves a lot, a cloned
 * pallet with a newly numbered label and an internal movement, prints the label, and deletes the
 * new pallet again if the movement cannot be recorded. Scanner input is registered when the window
 * is activated and removed when it closes.
 */
using DynamicData.Kernel;
using SelvoFen.App.DataStores;
using SelvoFen.App.Extensions.Entities;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Entities_Views;
using SelvoFen.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Splat;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Holds one transformation at a time: PaletteToMove is the source, List_Article_Selected the
    /// destination article, and the quantity triplets the amounts that TransformationAsync reads.
    /// </summary>
    public class TransformationPaletteWindowViewModel : ObservableWindowViewModel
    {
        /// <summary>
        /// Pack URI assigned to PictureArticlePath when the reactive rules are set up; the
        /// displayed bitmap itself comes from PictureArticle.
        /// </summary>
        private const string DEFAULT_PICTURE_ARTICLE_PATH = "/SelvoFen.App.Rise.Win;component/Images/Default/Default_Article_Image.png";
        readonly bool m_CanTransformer = false;

        #region Propriétés Binding
        /// <summary>
        /// Filled by Initialize_0_LoadListsAsync; TransformationAsync takes the first entry flagged
        /// IsTransformation as the movement type, and List_Depots likewise supplies the receiving
        /// depot, so both lists must be loaded before a transformation runs.
        /// </summary>
        [Reactive] public List<Vue_Type_Mouvement_Interne_List> List_Type_Mouvement_Interne { get; set; }
        [Reactive] public List<Vue_Depot_List> List_Depots { get; set; }
        /// <summary>
        /// Destination article choices, limited to articles not flagged IsNotMarchandise.
        /// </summary>
        [Reactive] public List<Vue_Article_List> List_Article { get; set; }

        /// <summary>
        /// Each change resets Qte_Transformed_UVC to zero, because destination quantities are
        /// converted with this article's pack sizes.
        /// </summary>
        [Reactive] public Vue_Article_List List_Article_Selected { get; set; }
        /// <summary>
        /// Set once while the reactive rules are wired, from a security right, and forced false
        /// when the window was opened for a given pallet.
        /// </summary>
        [Reactive] public bool CanSelectPaletteManuellement { get; set; } = false;
        /// <summary>
        /// True when the constructor received a pallet; clearing PaletteToMove then reports success
        /// through the shell instead of resetting the form.
        /// </summary>
        [Reactive] public bool ComeFromPaletteDirect { get; set; }

        /// <summary>
        /// Text searched by SearchPaletteScannedAsync; emptied after a single match or by the clean
        /// command.
        /// </summary>
        [Reactive] public string SCAN { get; set; }

        /// <summary>
        /// Source pallet. Every change after the first emission resets the quantities, the scanned
        /// destination address and the picture through its subscription.
        /// </summary>
        [Reactive] public Vue_Palette_List PaletteToMove { get; set; }

        /// <summary>
        /// Proposal computed by GetTheNearestAdresseAsync; it is not read by TransformationAsync.
        /// </summary>
        [Reactive] public Vue_Adresse_Depot_List AdresseDeplacement { get; set; }
        /// <summary>
        /// Destination address used by TransformationAsync. It is filled only by a scanned
        /// 12-character code starting with "S" and emptied whenever the source pallet changes; left
        /// empty, the new pallet keeps the source depot and gets no address.
        /// </summary>
        [Reactive] public string Verification_AdresseDeplacement { get; set; }

        /// <summary>
        /// Three triplets in units (UVC), cases (Colis) and pallets: Adresse is what remains on the
        /// source pallet, Picked is what is taken from it, Transformed is what the new pallet
        /// holds. Subscriptions convert each member of a triplet into the other two; Picked uses
        /// the source pallet's pack sizes, Transformed the selected article's.
        /// </summary>
        [Reactive] public double Qte_Adresse_Palette { get; set; }
        [Reactive] public double Qte_Adresse_Colis { get; set; }
        [Reactive] public double Qte_Adresse_UVC { get; set; }
        [Reactive] public double Qte_Picked_Palette { get; set; }
        [Reactive] public double Qte_Picked_Colis { get; set; }
        [Reactive] public double Qte_Picked_UVC { get; set; }
        [Reactive] public double Qte_Transformed_Palette { get; set; }
        [Reactive] public double Qte_Transformed_Colis { get; set; }
        [Reactive] public double Qte_Transformed_UVC { get; set; }

        [Reactive] public string PictureArticlePath { get; set; }
        [Reactive] public IBitmap PictureArticle { get; set; }
        /// <summary>
        /// Produced by ToPropertyEx during wiring; true whenever PictureArticle is not null.
        /// </summary>
        [ObservableAsProperty] public bool IsPictureArticle { get; }
        #endregion

        #region Constructeur
        /// <summary>
        /// Opens the window with no pallet, so nothing is searched at start-up and manual selection
        /// depends only on the security right.
        /// </summary>
        public TransformationPaletteWindowViewModel() : this(null)
        {
        }

        /// <summary>
        /// With a pallet, the window searches it at once from its number (SCAN is searched at the
        /// end of the initialisation).
        /// </summary>
        public TransformationPaletteWindowViewModel(Vue_Palette_List_Light_Stock palette) : base("Transformation de palette")
        {
            // A null pallet leaves SCAN empty, so the search at the end of
            // Initialize_3_WhenAnyAsync is skipped.
            ComeFromPaletteDirect = palette != null;
            SCAN = palette?.Numero ?? string.Empty;

            EndConstructor();
        }
        #endregion

        #region Destructeur


        #endregion

        #region Méthodes
        /// <summary>
        /// Factory equivalent to the parameterless constructor.
        /// </summary>
        public static TransformationPaletteWindowViewModel Instanciate()
        {
            TransformationPaletteWindowViewModel viewmodel = new TransformationPaletteWindowViewModel();

            return viewmodel;
        }
        #endregion

        #region Propriétés Commandes
        public ReactiveCommand<object, Unit> SearchCommand { get; private set; }
        /// <summary>
        /// Entry point of SearchCommand, which TryToGetSSCC also executes after a GS1 scan.
        /// </summary>
        private async void SearchAsync(object sender)
        {
            await SearchPaletteScannedAsync();
        }
        private void InitializeSearchCommand()
        {
            SearchCommand = Command.Create(SearchAsync, this);
        }

        public ReactiveCommand<object, Unit> ChoixPaletteCommand { get; private set; }
        /// <summary>
        /// Asks for a pallet in the selection window, then loads the full view of the selected
        /// identifier. The loaded pallet replaces PaletteToMove only when the window's Result is
        /// true; otherwise the current pallet stays, so a cancelled choice changes nothing.
        /// </summary>
        private async void ChoixPaletteAsync(object sender)
        {
            Selection_Mouvement_PaletteViewModel returOfSelection = Window_Displayer_Service.Current.Get<Selection_Mouvement_PaletteViewModel>(Window_Displayer_Service_Keys.ListeSelectionMouvementPalette);

            Vue_Palette_List choix = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(returOfSelection?.List_Selected?.Identifiant);

            PaletteToMove = (returOfSelection?.Result ?? false) ? choix : PaletteToMove;
        }
        private void InitializeChoixPaletteCommand()
        {
            ChoixPaletteCommand = Command.Create(ChoixPaletteAsync, this);
        }

        public ReactiveCommand<object, Unit> TransformerCommand { get; private set; }
        /// <summary>
        /// IsLoading doubles as a re-entry guard: a second trigger while a transformation runs, for
        /// instance a "VALIDER" scan, is ignored. Any exception escaping TransformationAsync
        /// becomes an error sound and message, and the flag is reset in finally so the command
        /// works again.
        /// </summary>
        private async void TransformerCommandAsync(object sender)
        {
            if(!IsLoading)
            {
                IsLoading = true;
                try
                {
                    await TransformationAsync();
                }
                catch (Exception)
                {
                    SoundService.Current.PlayAsync(SoundType.Error);
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur dans le déplacement, impossible de sauvegarder cet transformation, veuillez réessayer");
                }
                finally
                {
                    IsLoading = false;
                }
            }
            
        }
        /// <summary>
        /// Validates the entered quantities, then writes in this order: lot, new pallet, internal
        /// movement. The movement stores the new pallet identifier, so the pallet must exist first;
        /// if the movement cannot be recorded, the new pallet is deleted again. Each validation
        /// failure plays an error sound, shows a message and returns with nothing saved.
        /// </summary>
        private async Task TransformationAsync()
        {
            try
            {
                //Contrôle de quantité avant transformation
                if (Qte_Picked_UVC <= 0) //MAUVAISE QUANTITE NEGATIVE OU A 0
                {
                    SoundService.Current.PlayAsync(SoundType.Error);
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Impossible de transformer une quantité négative ou égale à 0 (palette de départ)");
                    return;
                }
                // Compares units only: with 120 units remaining on the source, taking 121 stops
                // here while 120 passes.
                if (Qte_Picked_UVC > Qte_Adresse_UVC) //EMPLACEMENT SUPERIEUR A PALETTE
                {
                    SoundService.Current.PlayAsync(SoundType.Error);
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Impossible de transformer plus de quantité que disponible sur la palette");
                    return;
                }
                if (List_Article_Selected == null)
                {
                    SoundService.Current.PlayAsync(SoundType.Error);
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Impossible de faire une transformation sans article de destination");
                    return;
                }
                // A destination above one full pallet of the chosen article is refused unless the
                // source pallet is sold by weight or volume. Example: PCB_UVC_Palette 240 allows
                // 240 but refuses 241; a null pack size counts as 0, so any positive quantity is
                // refused.
                if (((double)Qte_Transformed_UVC) > (double)(List_Article_Selected.PCB_UVC_Palette ?? 0))
                {
                    if(PaletteToMove?.MappedInformation_Unite_Vente_KG_Litre != true)
                    {
                        SoundService.Current.PlayAsync(SoundType.Error);
                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Impossible de créer plus que possible sur une nouvelle palettes (PCB UVC MAX = " + List_Article_Selected.PCB_UVC_Palette.ToString() + ")");
                        return;
                    }
                }
                if(Qte_Transformed_UVC <=0)
                {
                    SoundService.Current.PlayAsync(SoundType.Error);
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Impossible de transformer une quantité négative ou égale à 0 (palette de destination)");
                    return;
                }

                //CRéation de la destination
                Vue_Adresse_Depot_Libre adresseDeDestination = null;
                // The scanned address is looked up in the free-address store, and a null result
                // stops the transformation before anything is written.
                if (!string.IsNullOrEmpty(Verification_AdresseDeplacement))
                {
                    adresseDeDestination = await DataAccessService.Current.Vue_Adresse_Depot_LibreDataStore.GetAtAdressAsync(Verification_AdresseDeplacement);

                    if (adresseDeDestination == null)
                    {
                        SoundService.Current.PlayAsync(SoundType.Error);
                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse("L'emplacement de destination n'est pas disponible");
                        return;
                    }
                }

                //Création de la PALETTE AVEC LES INFORMATION DE L'ARTICLE SELECTIONNE
                Palette palette = PaletteToMove == null ? null : Cloner.Clone(PaletteToMove).SetParent(List_Article_Selected);
                // The copy of the source pallet is given the destination article; its identifiers
                // are then reset to 0 and the supplier order, credit and parent detail links
                // nulled, so AddEntityAsync stores it as its own row without the source's
                // references.
                palette.Article = List_Article_Selected.Identifiant;

                //REinitialisation des identifiants
                palette.Identifiant = 0;
                palette.Detail = 0;
                palette.Base_Article = 0;

                //Retrait des choses non utiles
                palette.Avoir_Contenu_Client = null;
                palette.Detail_Commande_Fournisseur = null;
                palette.Detail_Parent = null;
                palette.Commande_Fournisseur = null;

                //Modification des prix de référence
                palette.Prix_Unitaire = palette.Prix_Unitaire;
                

                //Modification des infos de rangement
                palette.Depot = adresseDeDestination?.Depot ?? PaletteToMove?.Depot;
                // Both depots come from the scanned destination when there is one, else from the
                // source pallet; Adresse_Depot stays null without a scanned address.
                palette.Depot_Reception = adresseDeDestination?.Depot ?? PaletteToMove?.Depot;
                palette.Adresse_Depot = adresseDeDestination?.Identifiant;

                //Modification des quantités de la nouvelle palette
                palette.Quantite = 0;
                // Quantite is set to 0 and only the received net weight is derived: Poid_Net_UVC
                // 0.5 and 120 transformed units give 60; a null unit weight gives 0.
                palette.Poid_Net_Reception = (palette.Poid_Net_UVC ?? 0) * Qte_Transformed_UVC;

                //RAZ  des infos de scan
                palette.Numero = await Generation_SSCC();

                //Création de la nouvelle date de transformation
                palette.Date_Reception = DateTime.Now;

                //Choix du nouveau lot.
                var lot_Source = await DataAccessService.Current.LotDataStore.GetViewItemAsync(PaletteToMove?.Lot);

                // Reuses a lot with the source's number and supplier that already belongs to the
                // destination article and has the same DLUO date, today when the source has none;
                // otherwise the source lot is cloned, given the destination article and inserted.
                // Both paths yield the same (success, identifier) pair the new pallet then
                // references.
                var lot_AvailableAsync = await DataAccessService.Current.LotDataStore.GetItemWithNumeroAsync(lot_Source.Numero, lot_Source.Fournisseur, List_Article_Selected.Identifiant, lot_Source.Date_DLUO ?? DateTime.Today);

                Tuple<bool, long> addResultLot = null;
                if (lot_AvailableAsync != null)
                {
                    addResultLot = new Tuple<bool, long>(true, lot_AvailableAsync.Identifiant);
                }
                else
                {
                    Lot newlotToAdd = Cloner.Clone<Vue_Lot_List>(lot_Source) as Lot;
                    newlotToAdd.Identifiant = 0;
                    newlotToAdd.Article = palette.Article;
                    addResultLot = await DataAccessService.Current.LotDataStore.AddEntityAsync(newlotToAdd);
                }
                // A failed lot insert ends in the generic error message below, before any pallet
                // is added.
                if (addResultLot.Item1)
                {
                    palette.Lot = addResultLot.Item2;

                    //Ajout de la palette avec ses bonnes informations
                    Tuple<bool, long> addResult = await DataAccessService.Current.PaletteDataStore.AddEntityAsync(palette);

                    if (addResult.Item1)
                    {
                        //Modification des informations de mouvement et ajout dans la table des mouvement
                        Mouvement_Interne unMouvement = new Mouvement_Interne();
                        unMouvement.Date_Mouvement = DateTime.Now;
                        unMouvement.Date_Saisie = DateTime.Now;
                        unMouvement.Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant;
                        // The movement's receiving depot is the first depot flagged
                        // IsTransformation, independent of the depot stored on the new pallet;
                        // without one the new pallet is deleted and the transformation stops.
                        // Errors from that deletion are swallowed, so the message already shown
                        // stays the only feedback.
                        unMouvement.Depot_IN = List_Depots.FirstOrDefault(x=>x.IsTransformation)?.Identifiant;
                        if(!unMouvement.Depot_IN.HasValue)
                        {
                            SoundService.Current.PlayAsync(SoundType.Error);
                            MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur, aucun depot de transformation, contactez votre administrateur logiciel");

                            try
                            {
                                //ROLLBACK de la création de palette
                                await DataAccessService.Current.PaletteDataStore.DeleteEntityAsync(addResult.Item2);
                            }
                            catch (Exception)
                            {
                            }
                            
                            return;
                        }
                        // Same rule for the movement type: the first IsTransformation type, or
                        // deletion of the new pallet and return.
                        unMouvement.Type_Mouvement_Interne = List_Type_Mouvement_Interne.FirstOrDefault(x => x.IsTransformation)?.Identifiant;
                        if (!unMouvement.Type_Mouvement_Interne.HasValue)
                        {
                            SoundService.Current.PlayAsync(SoundType.Error);
                            MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucun type de mouvement interne existant en mode transformation disponible. Contactez votre administrateur logiciel !");

                            try
                            {
                                //ROLLBACK de la création de palette
                                await DataAccessService.Current.PaletteDataStore.DeleteEntityAsync(addResult.Item2);
                            }
                            catch (Exception)
                            {
                            }
                            
                            return;
                        }
                        unMouvement.Commentaire_Detail = "Transformation";
                        
                        // OUT fields describe the source pallet and IN fields the created one;
                        // Quantite is the taken amount in units, not the transformed amount.
                        unMouvement.Adresse_Depot_IN = palette.Adresse_Depot;
                        unMouvement.Adresse_Depot_OUT = PaletteToMove?.Adresse_Depot;

                        unMouvement.Depot_OUT = PaletteToMove?.Depot;
                        unMouvement.Quantite = Qte_Picked_UVC;

                        unMouvement.Palette_IN = addResult.Item2;
                        unMouvement.Palette_OUT = PaletteToMove?.Identifiant;

                        Tuple<bool, long> AddUnMouvementResult = await DataAccessService.Current.Mouvement_InterneDataStore.AddEntityAsync(unMouvement);

                        // On success the label is printed from a fresh view of the saved pallet;
                        // clearing PaletteToMove then resets the form through its subscription, or
                        // reports success to the shell for a window opened on a given pallet.
                        if (AddUnMouvementResult.Item1)
                        {
                            Vue_Palette_List paletteImpression = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(addResult.Item2);
                            await PrintAsync(paletteImpression);

                            SoundService.Current.PlayAsync(SoundType.Success);
                            MessageBoxService.Current.ShowMessageBoxInformation("Etiquette de la palette avec le produit transformé envoyé à l'impression avec le sscc : " + palette.Numero);

                            //Mise à zéro de la déclaration
                            PaletteToMove = null;
                        }
                        else
                        {
                            // Deleting the just-created pallet keeps a pallet from existing
                            // without its movement.
                            SoundService.Current.PlayAsync(SoundType.Error);

                            try
                            {
                                //ROLLBACK de la création de palette
                                await DataAccessService.Current.PaletteDataStore.DeleteEntityAsync(addResult.Item2);
                            }
                            catch (Exception)
                            {
                            }

                            MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur dans le déplacement, impossible de sauvegarder cet transformation, veuillez réessayer");
                        }
                    }
                    else
                    {
                        SoundService.Current.PlayAsync(SoundType.Error);
                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur dans le déplacement, impossible de sauvegarder cet transformation, veuillez réessayer");
                    }
                }
                else
                {
                    SoundService.Current.PlayAsync(SoundType.Error);
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur dans le déplacement, impossible de sauvegarder cet transformation, veuillez réessayer");
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged; TransformerCommandAsync turns the exception into the error
                // message.
                throw;
            }

        }
        private void InitializeTransformerCommand()
        {
            TransformerCommand = Command.Create(TransformerCommandAsync, this);
        }

        public ReactiveCommand<object, Unit> CleanCommand { get; private set; }
        /// <summary>
        /// Clearing PaletteToMove also resets the quantities through its subscription, or reports
        /// success when the window was opened on a given pallet.
        /// </summary>
        private async void CleanCommandAsync(object sender)
        {
            PaletteToMove = null;
            SCAN = string.Empty;
        }
        private void InitializeCleanCommand()
        {
            CleanCommand = Command.Create(CleanCommandAsync, this);
        }
        #endregion

        #region Initialisations
        /// <summary>
        /// Creates the four commands; DataScanned executes CleanCommand and TransformerCommand
        /// directly, so they must exist before scans arrive.
        /// </summary>
        protected override void InitializeMoreCommands()
        {
            InitializeSearchCommand();
            InitializeChoixPaletteCommand();

            InitializeCleanCommand();
            InitializeTransformerCommand();
        }
        #endregion

        #region Méthodes génériques
        public override async Task<bool> ValidateAsync()
        {
            return await base.ValidateAsync();
        }
        public override async Task<bool> CancelAsync()
        {
            return await base.CancelAsync();
        }
        /// <summary>
        /// Queues the list loads through AddLoadListTask; movement types and depots feed
        /// TransformationAsync, articles feed the destination choice.
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            //Chargement de la liste des Types de mouvement
            AddLoadListTask(async () => List_Type_Mouvement_Interne = (await DataAccessService.Current.Type_Mouvement_InterneDataStore.GetViewItemsAsync()).ToList());
            //Chargement de la liste des dépots
            AddLoadListTask(async () => List_Depots = (await DataAccessService.Current.DepotDataStore.GetViewItemsAsync()).ToList());
            AddLoadListTask(async () =>
            {
                var articles = await DataAccessService.Current.ArticleDataStore.GetViewItemsAsync();
                List_Article = articles.Where(x => !x.IsNotMarchandise).ToList();
            });
        }
        /// <summary>
        /// Wires every reactive rule, then searches the constructor's SCAN text last, so that
        /// loading the pallet already passes through the PaletteToMove subscription. Most
        /// subscriptions use Skip(1) because WhenAnyValue emits the current value on subscribing;
        /// without it the start-up values would reset or convert quantities before anything was
        /// entered.
        /// </summary>
        public override async Task Initialize_3_WhenAnyAsync()
        {
            await base.Initialize_3_WhenAnyAsync();

            PictureArticlePath = DEFAULT_PICTURE_ARTICLE_PATH;

            this.WhenAnyValue(x => x.PictureArticle).Select(x => x != null).ToPropertyEx(this, x => x.IsPictureArticle);

            CanSelectPaletteManuellement = SecurityService.Current.GetSecurity(SecurityKeys.ModeTransfo_PaletteManuelle) && !ComeFromPaletteDirect;

            // Runs on each new source pallet. Available quantities are copied, for instance 40
            // remaining cases with PCB_Palette 40 give 1 pallet, and every entered quantity, the
            // destination article and the scanned address are cleared before the nearest free
            // address and the picture are loaded. The picture falls back to null when the article
            // has no photo file.
            this.WhenAnyValue(x => x.PaletteToMove).Skip(1).Subscribe(async x =>
            {
                if(x == null && ComeFromPaletteDirect)
                {
                    await ShellViewModel.Current.ShowSuccessInformation();
                }
                else
                {
                    Qte_Adresse_UVC = x?.Quantite_Restante ?? 0;
                    Qte_Adresse_Colis = x?.Quantite_Restante_Colis ?? 0;
                    Qte_Adresse_Palette = (x?.Quantite_Restante_Colis ?? 0) / (x?.PCB_Palette ?? 1);

                    Qte_Picked_Colis = 0;
                    Qte_Picked_Palette = 0;
                    Qte_Picked_UVC = 0;

                    Qte_Transformed_UVC = 0;
                    List_Article_Selected = null;

                    //Reinit la chaine de déplacement
                    Verification_AdresseDeplacement = null;

                    //Recuperation de la meilleure adresse de dépot
                    await GetTheNearestAdresseAsync();

                    if (PaletteToMove?.Article != null)
                    {
                        Vue_Article_List article = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(PaletteToMove?.Article);

                        if (article?.Fichier_Photo != null)
                        {
                            Fichier fichier = await DataAccessService.Current.FichierDataStore.GetViewItemAsync(article?.Fichier_Photo);

                            PictureArticle = await fichier.LoadImageAsync();

                            return;
                        }
                    }

                    PictureArticle = null;
                }

                
            });

            // No Skip here, so this reset also runs once when subscribing.
            this.WhenAnyValue(x => x.List_Article_Selected).Subscribe(x =>
            {
                //Raz de la palette de destination
                Qte_Transformed_UVC = 0;
            });

            // Units drive the other two: with PCB_Colis 6 and PCB_UVC_Palette 240, 48 units give 8
            // cases and 0.2 pallet; a missing pack size divides by 1. ReactiveUI.Fody setters
            // notify only on a changed value, so the back-conversions settle. Units that do not
            // fill whole cases, such as 15 with PCB_Colis 6 (2.5 cases), reach the fractional-case
            // check of the case handler.
            this.WhenAnyValue(x => x.Qte_Picked_UVC).Skip(1).Subscribe(x =>
            {
                Qte_Picked_Colis = x / (PaletteToMove?.PCB_Colis ?? 1);
                Qte_Picked_Palette = x / (PaletteToMove?.PCB_UVC_Palette ?? 1);
            });

            // Converts cases back to rounded whole units: 2.5 cases with PCB_Colis 6 give 15
            // units. For pallets not sold by weight or volume, a fractional case count asks for
            // confirmation when the user holds the forcing right, and a refusal skips the
            // conversion; without that right it converts without asking.
            this.WhenAnyValue(x => x.Qte_Picked_Colis).Skip(1).Subscribe(x =>
            {
                bool saveToDo = false;

                if (!(PaletteToMove?.MappedInformation_Unite_Vente_KG_Litre == true))
                {
                    if(Qte_Picked_Colis % 1 > 0)
                    {
                        if(SecurityService.Current.GetSecurity(SecurityKeys.ModeTransfo_ForcageQuantiteImprob))
                        {
                            // The conversion runs when the user accepts the forcing.
                            saveToDo = MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Voulez vous forcer une quantité improbable?");
                        }
                        else
                        {
                            saveToDo = true;
                        }
                    }
                    else
                    {
                        saveToDo = true;
                    }
                }
                else
                {
                    saveToDo = true;
                }

                if(saveToDo)
                {
                    Qte_Picked_UVC = (int)Math.Round(x * (PaletteToMove?.PCB_Colis ?? 1));
                    Qte_Picked_Palette = Qte_Picked_UVC / (PaletteToMove?.PCB_UVC_Palette ?? 1);
                }
            });

            // Converts pallets to units with the source's PCB_UVC_Palette, then to cases: 0.5
            // pallet with 240 units per pallet and 6 per case gives 120 units and 20 cases. The
            // confirmation uses the same fractional test on Qte_Picked_Colis as the case handler.
            this.WhenAnyValue(x => x.Qte_Picked_Palette).Skip(1).Subscribe(x =>
            {
                bool saveToDo = false;

                if (!(PaletteToMove?.MappedInformation_Unite_Vente_KG_Litre == true))
                {
                    if (Qte_Picked_Colis % 1 > 0)
                    {
                        if (SecurityService.Current.GetSecurity(SecurityKeys.ModeTransfo_ForcageQuantiteImprob))
                        {
                            saveToDo = MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Voulez vous forcer une quantité improbable?");
                        }
                        else
                        {
                            saveToDo = true;
                        }
                    }
                    else
                    {
                        saveToDo = true;
                    }
                }
                else
                {
                    saveToDo = true;
                }

                if(saveToDo)
                {
                    Qte_Picked_UVC = (int)Math.Round(x * (PaletteToMove?.PCB_UVC_Palette ?? 1));
                    Qte_Picked_Colis = Qte_Picked_UVC / (PaletteToMove?.PCB_Colis ?? 1);
                }
            });

            // With no article selected both divisors are 1, so cases and pallets equal the unit
            // count.
            this.WhenAnyValue(x => x.Qte_Transformed_UVC).Skip(1).Subscribe(x =>
            {
                //UNIQUEMENT POUR LA PALETTE DE DESTINATION
                Qte_Transformed_Colis = x / (List_Article_Selected?.PCB_Colis ?? 1);
                Qte_Transformed_Palette = x / (List_Article_Selected?.PCB_UVC_Palette ?? 1);
            });
            // Rounds to whole units: 3.4 cases of 6 give round(20.4) = 20 units, and the unit
            // handler then rewrites the case field to 20 / 6, about 3.33.
            this.WhenAnyValue(x => x.Qte_Transformed_Colis).Skip(1).Subscribe(x =>
            {
                //UNIQUEMENT POUR LA PALETTE DE DESTINATION
                if (!(PaletteToMove?.MappedInformation_Unite_Vente_KG_Litre == true))
                {
                    Qte_Transformed_UVC = (int)Math.Round(x * (List_Article_Selected?.PCB_Colis ?? 1));
                    Qte_Transformed_Palette = Qte_Transformed_UVC / (List_Article_Selected?.PCB_UVC_Palette ?? 1);
                }
                //Dans le cas d'une pale KG/Litre on prend les chiffres saisis directement pour la palette de destination
            });
            // Same rounding for pallets: 0.5 pallet of 240 gives 120 units, then 120 / 6 = 20
            // cases with PCB_Colis 6.
            this.WhenAnyValue(x => x.Qte_Transformed_Palette).Skip(1).Subscribe(x =>
            {
                //UNIQUEMENT POUR LA PALETTE DE DESTINATION
                if (!(PaletteToMove?.MappedInformation_Unite_Vente_KG_Litre == true))
                {
                    Qte_Transformed_UVC = (int)Math.Round(x * (List_Article_Selected?.PCB_UVC_Palette ?? 1));
                    Qte_Transformed_Colis = Qte_Transformed_UVC / (List_Article_Selected?.PCB_Colis ?? 1);
                }
                //Dans le cas d'une pale KG/Litre on prend les chiffres saisis directement pour la palette de destination
            });

            // Runs after all subscriptions exist, so a pallet passed to the constructor loads like
            // a scanned one.
            if (!string.IsNullOrEmpty(SCAN))
            {
                await SearchPaletteScannedAsync();
            }
        }
        public override async Task WhatToDoWhenClosedAsync()
        {
            await base.WhatToDoWhenClosedAsync();

            App.Services.ByPassScanService.Current.RemoveAbonnement();
        }
        /// <summary>
        /// Registers DataScanned as the scan handler each time the window becomes active;
        /// WhatToDoWhenClosedAsync removes the registration.
        /// </summary>
        public override async Task WhatToDoWhenWindowIsActivatedAsync()
        {
            await base.WhatToDoWhenWindowIsActivatedAsync();

            App.Services.ByPassScanService.Current.Initialize(async (data) => await DataScanned(data));
        }
        /// <summary>
        /// The keywords "CLEAN" and "VALIDER" run the clean and transformation commands. Other text
        /// is translated as an address, and a 12-character result starting with "S" becomes the
        /// destination address. Anything else is read as GS1 data, where Item2 carries a read
        /// error, shown without its "*error*" marker, and Item1 the decoded content passed to
        /// Scan_Reception.
        /// </summary>
        private async Task DataScanned(string data)
        {
            switch (data)
            {
                case "CLEAN":
                    await CleanCommand.Execute();
                    break;
                case "VALIDER":
                    await TransformerCommand.Execute();
                    break;
                default:
                    string addresse_Transformed = AltaTraduction.AdresseDepotFromAlta(data);
                    if (addresse_Transformed.StartsWith("S") && addresse_Transformed.Length == 12)
                    {
                        await SoundService.Current.PlayAsync(SoundType.Success_Add);

                        Verification_AdresseDeplacement = addresse_Transformed;
                    }
                    else
                    {
                        var retourGS1 = String_Manipulation.GetGS1(data);

                        if (!string.IsNullOrEmpty(retourGS1.Item2))
                        {
                            await SoundService.Current.PlayAsync(SoundType.Error);

                            MessageBoxService.Current.ShowMessageBoxInformation("Erreur de lecture GS1 : " + retourGS1.Item2.Replace("*error*", string.Empty));
                        }
                        else if (!string.IsNullOrEmpty(retourGS1.Item1))
                        {
                            await SoundService.Current.PlayAsync(SoundType.Success_Add);

                            Scan_Reception(retourGS1.Item1);
                        }
                        else
                        {
                            await SoundService.Current.PlayAsync(SoundType.Error);
                        }
                    }

                    break;
            }
        }
        #endregion

        #region Méthodes specifiques
        public void Scan_Reception(string scan)
        {
            TryToGetSSCC(scan);
        }
        /// <summary>
        /// Takes the GS1 application identifier "00" value, the SSCC, and searches it. The search
        /// is started with Task.Run and not awaited, so this method returns before PaletteToMove
        /// changes; an empty extraction does nothing.
        /// </summary>
        public void TryToGetSSCC(string scan)
        {
            string sscc = String_Manipulation.GetString(scan, "00");
            if (!string.IsNullOrEmpty(sscc))
            {
                SCAN = sscc;
                Task.Run(async () => { await SearchCommand.Execute(); });
            }
        }
        /// <summary>
        /// Printing needs a label printer name on the connected user; without one a message is
        /// shown and nothing is sent. A null pallet is skipped without a message, and the user
        /// identifier passed to the store is 0 when nobody is connected.
        /// </summary>
        public async Task PrintAsync(Vue_Palette_List palette)
        {
            if (string.IsNullOrEmpty(ShellViewModel.Current.ConnectedUser?.EtiquettePrinterName))
            {
                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucune imprimante définie pour l'impression d'étiquette");
                return;
            }
            if (palette != null)
            {
                await DataAccessService.Current.PaletteDataStore.PrintAsync(palette, ShellViewModel.Current.ConnectedUser?.Identifiant ?? 0);
            }
        }
        /// <summary>
        /// Picks a free address in the source pallet's depot: a pallet holding less than one full
        /// pallet of units looks for picking addresses, a full one for non-picking addresses, so
        /// 100 remaining with PCB_UVC_Palette 240 searches picking addresses. With no source pallet
        /// the comparison is false.
        /// </summary>
        private async Task GetTheNearestAdresseAsync()
        {
            var list = (await DataAccessService.Current.Vue_Adresse_Depot_LibreDataStore.GetItemsAsync()).Where(x => x.Depot == PaletteToMove?.Depot).ToList();

            list = list.Where(x => x.Picking == ((PaletteToMove?.Quantite_Restante < (PaletteToMove?.PCB_UVC_Palette ?? 1)))).ToList();

            if(!list.Any())
            {
                AdresseDeplacement = null;
            }
            else
            {
                // Candidates are ordered by MappedInformation_Salle, then _Allee, _Rayon and
                // _Hauteur, and the first one is loaded as a full address view.
                Vue_Adresse_Depot_Libre plusProche = list.OrderBy(x => x.MappedInformation_Salle).ThenBy(x => x.MappedInformation_Allee).ThenBy(x => x.MappedInformation_Rayon).ThenBy(x => x.MappedInformation_Hauteur).FirstOrDefault();

                AdresseDeplacement = await DataAccessService.Current.Adresse_DepotDataStore.GetViewItemAsync(plusProche.Identifiant);
            }

        }
        /// <summary>
        /// Exactly one match loads its full view into PaletteToMove and empties SCAN; no match or
        /// several matches show a message and clear PaletteToMove while SCAN keeps its text.
        /// IsLoading is reset on both exits.
        /// </summary>
        private async Task SearchPaletteScannedAsync()
        {
            IsLoading = true;
            IEnumerable<Vue_Palette_List_Light> list_Palettes = await DataAccessService.Current.PaletteDataStore.GetPalettesForMouvementAsync(SCAN);

            if (list_Palettes != null && list_Palettes.Any())
            {
                if (list_Palettes.Count() > 1)
                {
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Plusieurs palettes trouvées avec l'information fournie");
                }
                else
                {
                    PaletteToMove = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(list_Palettes?.FirstOrDefault()?.Identifiant);
                    SCAN = string.Empty;
                    IsLoading = false;
                    return;
                }
            }
            else
            {
                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucune palette avec les informations fournies trouvée");
            }

            PaletteToMove = null;
            IsLoading = false;
        }
        /// <summary>
        /// Builds the next pallet number: the fixed 7-character prefix, a 10-digit counter and a
        /// check digit, 18 characters in all. The counter is the 10 characters after the prefix in
        /// the number of the pallet returned by GetPaletteMaxWithNumeroSepal, plus one, starting
        /// from 0000000000 when none is returned and restarting at 1 after 9999999999; 0000000041
        /// gives 0000000042.
        /// </summary>
        public async Task<string> Generation_SSCC()
        {
            bool error = false;

            string retour = "0357498";

            string maxPaletteNumero = "0000000000";

            var palette = await DataAccessService.Current.PaletteDataStore.GetPaletteMaxWithNumeroSepal();
            if(palette != null)
            {
                maxPaletteNumero = palette.Numero.Substring(palette.Numero.IndexOf("0357498") + 7, 10);
            }
            
            long actualLong = 0;
            // A counter that does not parse rethrows, so TransformationAsync fails before the
            // pallet is added.
            try
            {
                actualLong = long.Parse(maxPaletteNumero);

                if(actualLong == 9999999999)
                {
                    //Recompte de zéro
                    actualLong = 1;
                }
                else
                {
                    actualLong++;
                }
            }
            catch (Exception)
            {
                error = true;
                throw;
            }

            maxPaletteNumero = actualLong.ToString();

            int taille_attendu = 10;
            string newAddChar = string.Empty;
            // Left-pads to 10 digits: for 42 the loop runs while i - 2 > 0, from i = 10 down to 3,
            // adding 8 zeros.
            for (int i = taille_attendu; i - maxPaletteNumero.Length > 0; i--)
            {
                {
                    newAddChar += "0";
                }
            }
            maxPaletteNumero = newAddChar + maxPaletteNumero;

            retour += maxPaletteNumero;

            int retour_checksum = _checksum_sscc(retour);

            // A -1 from the check-digit routine makes the method return null instead of a number.
            if (retour_checksum != -1)
            {
                retour += retour_checksum;
            }
            else
            {
                error = true;
            }

            return error ? null : retour;
        }
        /// <summary>
        /// Computes the GS1 modulo-10 check digit of a 17-digit string, returning -1 for any other
        /// length or any non-digit character. Digits at even indices weigh 3, those at odd indices
        /// 1. Example: 12345678901234567 gives 41 × 3 = 123 plus 32 = 155, remainder 5, check digit
        /// 10 - 5 = 5; a sum ending in 0 gives 0.
        /// </summary>
        private static int _checksum_sscc(string data)
        {
            if (data.Length != 17)
                return -1;

            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] < '0' || data[i] > '9')
                    return -1;
            }

            int somme = 0;
            for (int i = 0; i <= data.Length - 1; i += 2)
            {
                somme += data[i] - '0';
            }
            somme *= 3;
            for (int i = 1; i <= data.Length - 1; i += 2)
            {
                somme += data[i] - '0';
            }
            int modulo10 = somme % 10;
            if (modulo10 != 0)
            {
                return 10 - modulo10;
            }
            else
            {
                return 0;
            }
        }
        #endregion
    }
}
