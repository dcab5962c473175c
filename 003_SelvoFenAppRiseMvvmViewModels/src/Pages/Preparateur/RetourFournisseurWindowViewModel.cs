/*
 * Lets an operator return a quantity from a pallet to its supplier by saving one internal
 * movement. A scan arrives through the bypass scan service and is parsed as GS1. Its SSCC goes
 * into SCAN, and the search command loads the matching pallet into PaletteToMove. Setting
 * PaletteToMove fills the remaining quantities, resets the picked ones and loads the article
 * picture, and reactive subscriptions keep the picked UVC, parcel and pallet figures in step.
 * Validation checks the quantity and saves a Mouvement_Interne whose supplier-return type comes
 * from the list loaded at setup, so that list must be loaded before validating.
 */
#region Directives

using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Extensions.Entities;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows;
using Telerik.Windows.Controls;

#endregion

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Preparateur
{
    /// <summary>
    /// Window view model whose state lives in reactive properties, so each assignment below
    /// notifies the subscriptions set up in Initialize_3_WhenAnyAsync.
    /// </summary>
    public class RetourFournisseurWindowViewModel : ObservableWindowViewModel
    {
        #region Fields

        /// <summary>
        /// Component resource path put into PictureArticlePath during setup.
        /// </summary>
        private const string DEFAULT_PICTURE_ARTICLE_PATH = "/SelvoFen.App.Rise.Win;component/Images/Default/Default_Article_Image.png";

        private readonly bool _fromMessage;

        #endregion Fields

        #region Properties

        #region View

        [Reactive]
        public List<Vue_Type_Mouvement_Interne_List> List_Type_Mouvement_Interne { get; set; }

        [Reactive]
        public List<Vue_Depot_List> List_Depots { get; set; }

        [Reactive]
        public bool CanSelectPaletteManuellement { get; set; }

        [Reactive]
        public bool ComeFromPaletteDirect { get; set; }

        #endregion View

        #region Form

        [Reactive]
        public string SCAN { get; set; }

        /// <summary>
        /// Read only in the correction path of SearchPaletteScannedAsync, when a scan matches no
        /// pallet and the user confirms editing a closed pallet.
        /// </summary>
        [Reactive]
        public Vue_Palette_List_Light_Stock PaletteHacked { get; set; }

        [Reactive]
        public Vue_Palette_List PaletteToMove { get; set; }

        /// <summary>
        /// The three Qte_Adresse values hold what remains on the pallet; they are refilled each
        /// time PaletteToMove changes.
        /// </summary>
        [Reactive]
        public double Qte_Adresse_Palette { get; set; }

        [Reactive]
        public double Qte_Adresse_Colis { get; set; }

        [Reactive]
        public double Qte_Adresse_UVC { get; set; }

        /// <summary>
        /// The three Qte_Picked values express one quantity to return in pallets, parcels and UVC;
        /// changing any one recomputes the other two.
        /// </summary>
        [Reactive]
        public double Qte_Picked_Palette { get; set; }

        [Reactive]
        public double Qte_Picked_Colis { get; set; }

        [Reactive]
        public double Qte_Picked_UVC { get; set; }

        [Reactive]
        public string Raison { get; set; }

        [Reactive]
        public string PictureArticlePath { get; set; }

        [Reactive]
        public Splat.IBitmap PictureArticle { get; set; }
        /// <summary>
        /// True while PictureArticle is non-null, derived by the subscription set up in
        /// Initialize_3_WhenAnyAsync.
        /// </summary>
        [ObservableAsProperty]
        public bool IsPictureArticle { get; }

        #endregion Form

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Return of a pallet to its supplier, chosen by scan.
        /// </summary>
        public RetourFournisseurWindowViewModel() : base(SelvoFen.Strings.Helpers.Translation.GetTranslation(SelvoFen.Strings.Enums.ResourceKeys.RetourFournisseur_Palette_Title))
        {
            EndConstructor();
        }

        #endregion Constructors

        public ReactiveCommand<object, Unit> SearchCommand { get; private set; }
        /// <summary>
        /// Bridges the search command to SearchPaletteScannedAsync, which works from the current
        /// SCAN value.
        /// </summary>
        private async void SearchAsync(object sender)
        {
            await this.SearchPaletteScannedAsync();
        }
        private void InitializeSearchCommand()
        {
            SearchCommand = Command.Create<object>(SearchAsync, this, null);
        }

        public ReactiveCommand<object, Unit> ChoixPaletteCommand { get; private set; }
        private async void ChoixPaletteAsync(object sender)
        {
            // Opens the pallet selection window and returns its view model; Result is true only
            // when the user confirmed a choice.
            var returOfSelection = Window_Displayer_Service.Current.Get<Selection_Mouvement_PaletteViewModel>(Window_Displayer_Service_Keys.Selection_Mouvement_PaletteWindow);
            var paletteSelected = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(returOfSelection?.List_Selected?.Identifiant);
            // On cancel the current pallet is kept, so the quantity subscription does not fire and
            // the entered figures stay.
            this.PaletteToMove = (returOfSelection?.Result ?? false) ? paletteSelected : PaletteToMove;
        }
        private void InitializeChoixPaletteCommand()
        {
            ChoixPaletteCommand = Command.Create<object>(ChoixPaletteAsync, this, null);
        }

        public ReactiveCommand<object, Unit> RetourFournisseurCommand { get; private set; }
        private async void RetourFournisseurCommandAsync(object sender)
        {
            // IsLoading also blocks validation during a search, and it drops a second "VALIDER"
            // scan while a save is still running.
            if (!IsLoading)
            {
                IsLoading = true;

                await RetourFournisseurAsync();

                IsLoading = false;
            }
        }
        private async Task RetourFournisseurAsync()
        {
            // With no pallet there is nothing to return, and the method exits without any message.
            if (PaletteToMove == null)
            {
                return;
            }

            // Refuses to take more than remains: with 10 UVC at the address and 12 picked, 10 − 12
            // = −2 and the save stops.
            if (Qte_Adresse_UVC - Qte_Picked_UVC < 0)
            {
                SoundService.Current.PlayAsync(SoundType.Degue);

                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Impossible de passer la quantité inférieure à 0", true);

                return;
            }

            var tmp = 0d;
            // Warns when the picked UVC is not a whole number of parcels: with PCB_Colis 12,
            // picking 30 leaves 30 % 12 = 6. The warning is only raised when the unit-of-sale
            // mapping is null, and the user may still go on.
            if ((Qte_Picked_UVC % PaletteToMove.PCB_Colis) != tmp) //Remainder != 0
            {
                if (PaletteToMove.MappedInformation_Unite_Vente_KG_Litre == null)
                {
                    SoundService.Current.PlayAsync(SoundType.Degue);
                    if (! MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Attention, la quantité à déplacer n'est pas  proportionnelle aux nombre d'UVC dans un colis" +
                                                            Environment.NewLine + "Souhaitez vous quand même continuer?", true))
                    {
                        return;
                    }
                }
            }

            // Records the stock leaving the pallet from its current depot and address. The type is
            // the first internal movement type marked IsRetourFournisseur in the list loaded at
            // setup.
            var transfert = new Entities.Mouvement_Interne
            {
                Date_Mouvement = DateTime.Now,
                Date_Saisie = DateTime.Now,
                Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant,
                Palette_OUT = PaletteToMove?.Identifiant,
                Depot_OUT = PaletteToMove?.Depot,
                Adresse_Depot_OUT = PaletteToMove.Adresse_Depot,
                Type_Mouvement_Interne = List_Type_Mouvement_Interne
                                            .FirstOrDefault(x => x.IsRetourFournisseur)?.Identifiant
            };

            // Without such a type the movement cannot be classified, so the save is refused and
            // the user is told to contact an administrator.
            if(transfert.Type_Mouvement_Interne == null)
            {
                SoundService.Current.PlayAsync(SoundType.Degue);

                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucun type de mouvement interne existant en mode Retour Fournisseur disponible. Contactez votre administrateur logiciel !", true);

                return;
            }

            transfert.Commentaire_Detail = Raison;

            transfert.Quantite = Qte_Picked_UVC;

            // Item1 of the returned tuple is taken as the success flag of the insert.
            var inserted = await DataAccessService.Current.Mouvement_InterneDataStore.AddEntityAsync(transfert);

            if (inserted.Item1)
            {
                SoundService.Current.PlayAsync(SoundType.Succes);

                MessageBoxService.Current.ShowMessageBoxInformation("Retour Fournisseur validé pour -" + Qte_Picked_UVC.ToString() + " UVC", true);
                if (ComeFromPaletteDirect)
                {
                    ShellViewModel.Current.isInsertionDone = false; //War cry à false pour dire qu'il y a eu un insert
                    // Passes the pallet identifier to the shell, which opened this window for a
                    // direct pallet return.
                    ShellViewModel.Current.identifierinsertedorupdated = PaletteToMove?.Identifiant;
                }
                // Clearing the pallet fires the PaletteToMove subscription, which resets the form,
                // or in direct mode shows the shell success display.
                PaletteToMove = null;
            }
            else
            {
                SoundService.Current.PlayAsync(SoundType.Degue);
                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur dans le retour fournisseur, impossible de sauvegarder ce mouvement, veuillez réessayer", true);
            }
        }
        private void InitializeRetourFournisseurCommand()
        {
            RetourFournisseurCommand = Command.Create<object>(RetourFournisseurCommandAsync, this, null);
        }

        public ReactiveCommand<object, Unit> CleanCommand { get; private set; }
        /// <summary>
        /// Resets the form; clearing PaletteToMove also resets quantities, reason and picture
        /// through its subscription.
        /// </summary>
        private async void CleanCommandAsync(object sender)
        {
            PaletteToMove = null;
            SCAN = string.Empty;
        }
        private void InitializeCleanCommand()
        {
            CleanCommand = Command.Create<object>(CleanCommandAsync, this, null);
        }

        #region Functions

        /// <summary>
        /// Registers the four commands of this window; DataScanned and TryToGetSSCC call them by
        /// name, so they must exist before any scan arrives.
        /// </summary>
        protected override void InitializeMoreCommands()
        {
            InitializeSearchCommand();
            InitializeChoixPaletteCommand();
            InitializeCleanCommand();
            InitializeRetourFournisseurCommand();
        }

        #region Buttons

        /// <summary>
        /// Returns true whenever the base validation completes; the return itself is done by
        /// RetourFournisseurCommand and not here.
        /// </summary>
        public override async Task<bool> ValidateAsync()
        {
            await base.ValidateAsync();

            return true;
        }

        public override async Task<bool> CancelAsync()
        {
            return await base.CancelAsync();
        }

        #endregion Buttons

        #region Input Data

        #region Initializations

        /// <summary>
        /// Queues two list loads through AddLoadListTask; RetourFournisseurAsync needs
        /// List_Type_Mouvement_Interne to find the supplier-return type.
        /// </summary>
        public async override Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            AddLoadListTask(async () =>
            {
                List_Type_Mouvement_Interne = (await DataAccessService.Current.Type_Mouvement_InterneDataStore.GetViewItemsAsync()).ToList();
            });

            AddLoadListTask(async () =>
            {
                List_Depots = (await DataAccessService.Current.DepotDataStore.GetViewItemsAsync()).ToList();
            });
        }

        public override async Task Initialize_3_WhenAnyAsync()
        {
            await base.Initialize_3_WhenAnyAsync();

            // Sets the default image path before any pallet is chosen.
            PictureArticlePath = DEFAULT_PICTURE_ARTICLE_PATH;

            this.WhenAnyValue(x => x.PictureArticle)
                .Select(x => x != null)
                .ToPropertyEx(this, x => x.IsPictureArticle);

            // Computed once here, so a later change to ComeFromPaletteDirect or to the user's
            // rights does not update it. A direct pallet return never allows manual selection.
            CanSelectPaletteManuellement = SecurityService.Current.GetSecurity(SecurityKeys.RetourFournisseur_SelectionPaletteManuellement) && !ComeFromPaletteDirect;

            // WhenAnyValue emits the current value on subscribing; Skip(1) drops it so the form is
            // not reset during setup.
            this.WhenAnyValue(x => x.PaletteToMove)
                .Skip(1)
                .Subscribe(async x =>
                {
                    // In direct mode a cleared pallet means the return is finished, so control
                    // goes to the shell's success display instead of resetting the form.
                    if (x == null && ComeFromPaletteDirect)
                    {
                        IsLoading = true;
                        await ShellViewModel.Current.ShowSuccessInformation();
                        return;
                    }

                    this.Qte_Adresse_UVC = x?.Quantite_Restante ?? 0;
                    this.Qte_Adresse_Colis = x?.Quantite_Restante_Colis ?? 0;
                    // Pallet count is the remaining parcels divided by PCB_Palette: 40 parcels
                    // with PCB_Palette 20 gives 2. With no pallet it is 0 / 1 = 0.
                    this.Qte_Adresse_Palette = (x?.Quantite_Restante_Colis ?? 0) / (x?.PCB_Palette ?? 1);

                    this.Qte_Picked_Colis = 0;
                    this.Qte_Picked_Palette = 0;
                    this.Qte_Picked_UVC = 0;
                    // Each new pallet starts with nothing picked and the default reason text.
                    this.Raison = "Retour Fournisseur";

                    //Get Picture
                    bool pictureok = false;
                    if (PaletteToMove?.Article.HasValue ?? false)
                    {
                        var article = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(PaletteToMove?.Article);
                        if (article?.Fichier_Photo.HasValue ?? false)
                        {
                            var fichier = await DataAccessService.Current.FichierDataStore.GetViewItemAsync(article?.Fichier_Photo);

                            this.PictureArticle = (await fichier.LoadImageAsync());

                            pictureok = true;
                        }
                    }

                    if(!pictureok)
                    {
                        this.PictureArticle = null;
                    }
                });

            // A UVC change is spread to the other units, e.g. 24 UVC with PCB_Colis 12 and
            // PCB_UVC_Palette 480 gives 2 parcels and 0.05 pallet. These setters fire the parcel
            // and pallet subscriptions, which write UVC back. The loop stops because [Reactive]
            // properties notify only when the value actually changes.
            this.WhenAnyValue(x => x.Qte_Picked_UVC)
                .Skip(1)
                .Subscribe(x =>
                {
                    //Recalcul des colis
                    this.Qte_Picked_Colis = (double)((double)x / (PaletteToMove?.PCB_Colis ?? 1));
                    //Recalcul des paletttes
                    this.Qte_Picked_Palette = (double)((double)x / (PaletteToMove?.PCB_UVC_Palette ?? 1));
                });

            this.WhenAnyValue(x => x.Qte_Picked_Colis)
                .Skip(1)
                .Subscribe(x =>
                {
                    bool Force = false;

                    // The check runs when the unit-of-sale mapping is true or null. When it is
                    // false, Force stays false and UVC is not recomputed from parcels.
                    if(PaletteToMove?.MappedInformation_Unite_Vente_KG_Litre != false)
                    {
                        // A fractional parcel count, such as 2.5, is improbable. Users with the
                        // force right must confirm it; other users have it accepted without a
                        // prompt.
                        if(Qte_Picked_Colis % 1 > 0)
                        {
                            if (SecurityService.Current.GetSecurity(SecurityKeys.Inventaire_ForceQteImprobable))
                            {
                                Force = MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Voulez vous forcer une quantité improbable?", true);
                            }
                            else
                            {
                                Force = true;
                            }
                        }
                        else
                        {
                            Force = true;
                        }
                    }

                    if (Force)
                    {
                        // Parcels are turned back into whole UVC: 2.5 parcels × 12 gives 30.
                        // Math.Round here rounds halves to the nearest even number.
                        Qte_Picked_UVC = (int)Math.Round((double)(x) * (PaletteToMove?.PCB_Colis ?? 1));
                        this.Qte_Picked_Palette = (double)((double)Qte_Picked_UVC / (PaletteToMove?.PCB_UVC_Palette ?? 1));
                    }
                });

            this.WhenAnyValue(x => x.Qte_Picked_Palette)
                .Skip(1)
                .Subscribe(x =>
                {
                    bool Force = false;

                    // Applies the same rule as the parcel handler, still based on the current
                    // parcel count, before converting the pallet figure.
                    if (PaletteToMove?.MappedInformation_Unite_Vente_KG_Litre != false)
                    {
                        if (Qte_Picked_Colis % 1 > 0)
                        {
                            if (SecurityService.Current.GetSecurity(SecurityKeys.Inventaire_ForceQteImprobable))
                            {
                                Force = MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Voulez vous forcer une quantité improbable?", true);
                            }
                            else
                            {
                                Force = true;
                            }
                        }
                        else
                        {
                            Force = true;
                        }
                    }

                    if (Force)
                    {
                        // Pallets are turned into whole UVC through PCB_UVC_Palette, and parcels
                        // are then recomputed from that rounded UVC.
                        Qte_Picked_UVC = (int)Math.Round((double)(x) * (PaletteToMove?.PCB_UVC_Palette ?? 1));
                        this.Qte_Picked_Colis = (double)((double)Qte_Picked_UVC / (PaletteToMove?.PCB_Colis ?? 1));
                    }
                });

            // A SCAN filled before setup is searched only now, after the subscriptions exist, so
            // the found pallet also fills the quantities.
            if (!string.IsNullOrEmpty(SCAN))
            {
                await this.SearchPaletteScannedAsync();
            }
        }

        public override async Task WhatToDoWhenClosedAsync()
        {
            await base.WhatToDoWhenClosedAsync();

            // Ends the scanner subscription made on activation, so scans no longer reach this
            // closed window.
            ByPassScanService.Current.RemoveAbonnement();
        }

        public override async Task WhatToDoWhenWindowIsActivatedAsync()
        {
            await base.WhatToDoWhenWindowIsActivatedAsync();

            // Routes every scan to DataScanned while this window is active; it is removed again
            // when the window closes.
            ByPassScanService.Current.Initialize(async (data) =>
            {
                await DataScanned(data);
            });
        }

        /// <summary>
        /// Appelé par le bypass service
        /// On bypasse les lecteurs de saisie
        /// </summary>
        /// <param name="data"></param>
        private async Task DataScanned(string data)
        {
            // "CLEAN" and "VALIDER" are command barcodes; any other input is read as GS1 data.
            if (data == "CLEAN")
            {
                await CleanCommand.Execute();
            }
            else
            {
                if (data == "VALIDER")
                {
                    await RetourFournisseurCommand.Execute();
                }
                else
                {
                    var gs1 = String_Manipulation.GetGS1(data);

                    // Item2 carries the parse error; its "*error*" marker is stripped before it is
                    // shown.
                    if (!String.IsNullOrEmpty(gs1.Item2))
                    {
                        await SoundService.Current.PlayAsync(SoundType.Degue);
                        MessageBoxService.Current.ShowMessageBoxInformation("Erreur de lecture GS1 : " + gs1.Item2.Replace("*error*", String.Empty), true);

                        gs1 = null;
                        return;
                    }

                    if (!String.IsNullOrEmpty(gs1.Item1))
                    {
                        await SoundService.Current.PlayAsync(SoundType.Succes2);
                        // Only successfully parsed GS1 text reaches the SSCC lookup; empty output
                        // just plays the error sound.
                        Scan_Reception(gs1.Item1);
                    }
                    else
                    {
                        await SoundService.Current.PlayAsync(SoundType.Degue);
                    }

                    gs1 = null;
                }
            }
        }

        /// <summary>
        /// Applé par le bypass service
        /// </summary>
        /// <param name="scan"></param>
        public void Scan_Reception(string scan)
        {
            TryToGetSSCC(scan);
        }

        /// <summary>
        /// Appelé par le bypass service
        /// </summary>
        /// <param name="scan"></param>
        public void TryToGetSSCC(string scan)
        {
            // When no SSCC is found, the scan is ignored silently and SCAN keeps its value.
            var ssccGs1 = String_Manipulation.GetString(scan, "00"); //SSCC APRES LES 2 ZERO

            if (!string.IsNullOrEmpty(ssccGs1))
            {
                SCAN = ssccGs1;

                // Started on the thread pool and not awaited, so DataScanned returns before the
                // search finishes.
                _ = Task.Run(async () => await SearchCommand.Execute());
            }
        }

        #endregion Initializations

        #region Functions

        #region BasicFunctions

        private async Task SearchPaletteScannedAsync()
        {
            IsLoading = true;
            // May match several pallets; only a single match is accepted.
            var palette = await DataAccessService.Current.PaletteDataStore.GetPalettesForMouvementAsync(SCAN);

            if (palette != null && palette.Any())
            {

                // With several matches the user is told, and the method falls through to clear the
                // pallet.
                if (palette.Count() > 1)
                {
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Plusieurs palettes trouvées avec l'information fournie", true);
                }
                else
                {

                    var paletteSelected = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(palette?.FirstOrDefault()?.Identifiant);
                    this.PaletteToMove = paletteSelected;

                    // SCAN is emptied only when a pallet was loaded; on the failure paths it keeps
                    // the scanned value.
                    SCAN = string.Empty;

                    IsLoading = false;
                    return;
                }
            }
            else
            {
                // With no match, users holding the correction right may confirm a correction on a
                // closed pallet, which loads the pallet in PaletteHacked.
                if (SecurityService.Current.GetSecurity(SecurityKeys.PalettePermettreCorrectionEdition) && MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Vous aller faire une correction sur une palette soldée, souhaitez-vous valider cette opération ?", true))
                {
                    var paletteSelected = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(PaletteHacked?.Identifiant);
                    this.PaletteToMove = paletteSelected;

                    SCAN = string.Empty;

                    IsLoading = false;
                    return;
                }
                else
                {
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucune palette avec les informations fournies trouvée", true);
                }
            }

            // Reached after several matches or no match: the pallet is cleared, which also resets
            // the form through its subscription.
            this.PaletteToMove = null;

            IsLoading = false;
        }

        #endregion BasicFunctions

        #endregion Functions

        #endregion Input Data
    }

    #endregion Functions
}
