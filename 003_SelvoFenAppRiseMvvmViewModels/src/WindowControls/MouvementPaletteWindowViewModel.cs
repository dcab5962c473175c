using SelvoFen.App.Rise.Mvvm.Commands;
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
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Internal movement of a whole pallet to another address: the pallet is found from its
    /// scanned SSCC (or given by the stock list that opens the window), the destination is a
    /// scanned free address. The movement is recorded with the first movement type flagged
    /// IsDeplacement, then the pallet takes its new address and depot.
    /// </summary>
    public class MouvementPaletteWindowViewModel : ObservableWindowViewModel
    {
        #region Properties

        [Reactive]
        public List<Vue_Type_Mouvement_Interne_List> List_Type_Mouvement_Interne { get; set; }

        [Reactive]
        public bool CanSelectPaletteManuellement { get; set; }

        [Reactive]
        public bool ComeFromPaletteDirect { get; set; }

        [Reactive]
        public string SCAN { get; set; }

        [Reactive]
        public Vue_Palette_List_Light_Stock PaletteHacked { get; set; }

        [Reactive]
        public Vue_Palette_List PaletteToMove { get; set; }

        /// <summary>
        /// Scanned full address of the destination.
        /// </summary>
        [Reactive]
        public string Verification_AdresseDeplacement { get; set; }

        [Reactive]
        public string Commentaire { get; set; }

        #endregion Properties

        #region Constructors

        public MouvementPaletteWindowViewModel() : this(null)
        {
        }

        /// <summary>
        /// With a pallet, the window searches it at once from its number.
        /// </summary>
        public MouvementPaletteWindowViewModel(Vue_Palette_List_Light_Stock palette) : base("Mouvement interne de palette")
        {
            PaletteHacked = palette;
            ComeFromPaletteDirect = palette != null;
            SCAN = palette?.Numero ?? string.Empty;
            Verification_AdresseDeplacement = string.Empty;
            Commentaire = "Mouvement interne";
            List_Type_Mouvement_Interne = new List<Vue_Type_Mouvement_Interne_List>();

            EndConstructor();
        }

        #endregion Constructors

        #region Commands

        public ReactiveCommand<object, Unit> SearchCommand { get; private set; }
        private async void SearchAsync(object sender)
        {
            await SearchPaletteScannedAsync();
        }
        private void InitializeSearchCommand()
        {
            SearchCommand = Command.Create(SearchAsync, this);
        }

        public ReactiveCommand<object, Unit> ChoixPaletteCommand { get; private set; }
        private async void ChoixPaletteAsync(object sender)
        {
            var returOfSelection = Window_Displayer_Service.Current.Get<Selection_Mouvement_PaletteViewModel>(Window_Displayer_Service_Keys.Selection_Mouvement_PaletteWindow);
            var paletteSelected = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(returOfSelection?.List_Selected?.Identifiant);
            // The chosen pallet replaces the current one only when the selection is confirmed.
            PaletteToMove = (returOfSelection?.Result ?? false) ? paletteSelected : PaletteToMove;
        }
        private void InitializeChoixPaletteCommand()
        {
            ChoixPaletteCommand = Command.Create(ChoixPaletteAsync, this);
        }

        public ReactiveCommand<object, Unit> DeplacerCommand { get; private set; }
        private async void DeplacerCommandAsync(object sender)
        {
            // IsLoading keeps a second scan of "VALIDER" from moving the pallet twice.
            if (!IsLoading)
            {
                IsLoading = true;
                await DeplacerAsync();
                IsLoading = false;
            }
        }
        private void InitializeDeplacerCommand()
        {
            DeplacerCommand = Command.Create(DeplacerCommandAsync, this);
        }

        public ReactiveCommand<object, Unit> CleanCommand { get; private set; }
        private async void CleanCommandAsync(object sender)
        {
            PaletteToMove = null;
            SCAN = string.Empty;
            Verification_AdresseDeplacement = string.Empty;
        }
        private void InitializeCleanCommand()
        {
            CleanCommand = Command.Create(CleanCommandAsync, this);
        }

        protected override void InitializeMoreCommands()
        {
            InitializeSearchCommand();
            InitializeChoixPaletteCommand();
            InitializeCleanCommand();
            InitializeDeplacerCommand();
        }

        #endregion Commands

        #region Override Methods

        public override async Task<bool> ValidateAsync()
        {
            return await base.ValidateAsync();
        }

        public override async Task<bool> CancelAsync()
        {
            return await base.CancelAsync();
        }

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            AddLoadListTask(async () => List_Type_Mouvement_Interne = (await DataAccessService.Current.Type_Mouvement_InterneDataStore.GetViewItemsAsync())?.ToList() ?? new List<Vue_Type_Mouvement_Interne_List>());
        }

        public override async Task Initialize_3_WhenAnyAsync()
        {
            await base.Initialize_3_WhenAnyAsync();

            CanSelectPaletteManuellement = SecurityService.Current.GetSecurity(SecurityKeys.PaletteMouvementInterne) && !ComeFromPaletteDirect;

            // A SCAN given before initialisation (pallet passed by the opener) is searched at once.
            if (!string.IsNullOrEmpty(SCAN))
            {
                await SearchPaletteScannedAsync();
            }
        }

        public override async Task WhatToDoWhenClosedAsync()
        {
            await base.WhatToDoWhenClosedAsync();

            ByPassScanService.Current.RemoveAbonnement();
        }

        public override async Task WhatToDoWhenWindowIsActivatedAsync()
        {
            await base.WhatToDoWhenWindowIsActivatedAsync();

            ByPassScanService.Current.Initialize(async (data) =>
            {
                await DataScanned(data);
            });
        }

        #endregion Override Methods

        #region Other Methods

        /// <summary>
        /// "CLEAN" and "VALIDER" run the matching command; a storage address fills the
        /// destination; any other GS1 code is searched for an SSCC.
        /// </summary>
        private async Task DataScanned(string data)
        {
            if (data == "CLEAN")
            {
                await CleanCommand.Execute();
                return;
            }
            if (data == "VALIDER")
            {
                await DeplacerCommand.Execute();
                return;
            }

            var gs1 = String_Manipulation.GetGS1(data);
            if (!string.IsNullOrEmpty(gs1.Item2))
            {
                // Not a GS1 code: taken as the destination address.
                Verification_AdresseDeplacement = data;
                return;
            }

            var sscc = String_Manipulation.GetString(gs1.Item1, "00");
            if (!string.IsNullOrEmpty(sscc))
            {
                await SoundService.Current.PlayAsync(SoundType.Success);
                SCAN = sscc;
                await SearchPaletteScannedAsync();
            }
            else
            {
                await SoundService.Current.PlayAsync(SoundType.Error);
            }
        }

        private async Task SearchPaletteScannedAsync()
        {
            IsLoading = true;
            var palettes = (await DataAccessService.Current.PaletteDataStore.GetPalettesForMouvementAsync(SCAN))?.ToList();

            if (palettes != null && palettes.Count == 1)
            {
                PaletteToMove = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(palettes.First().Identifiant);
                SCAN = string.Empty;
            }
            else
            {
                MessageBoxService.Current.ShowMessageBoxAndWaitReponse(palettes?.Count > 1 ? "Plusieurs palettes trouvées avec l'information fournie" : "Aucune palette avec les informations fournies trouvée", true);
                PaletteToMove = null;
            }
            IsLoading = false;
        }

        private async Task DeplacerAsync()
        {
            if (PaletteToMove == null)
            {
                return;
            }

            var adresse = await DataAccessService.Current.Adresse_DepotDataStore.GetAdresse_DepotWithFullAdresses(Verification_AdresseDeplacement, PaletteToMove.Depot ?? ShellViewModel.Current.SelectedDepot?.Identifiant ?? 0);
            if (adresse == null)
            {
                SoundService.Current.PlayAsync(SoundType.Error);
                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("L'adresse de destination Flashée n'éxiste pas.", true);
                return;
            }

            if (!await DataAccessService.Current.Adresse_DepotDataStore.IsLibreAsync(adresse.Identifiant))
            {
                SoundService.Current.PlayAsync(SoundType.Error);
                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("L'adresse de destination n'est pas vide.", true);
                return;
            }

            var mouvementInterne = new Mouvement_Interne
            {
                Date_Mouvement = DateTime.Now,
                Date_Saisie = DateTime.Now,
                Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant,
                Adresse_Depot_IN = adresse.Identifiant,
                Depot_IN = adresse.Depot,
                Adresse_Depot_OUT = PaletteToMove.Adresse_Depot,
                Depot_OUT = PaletteToMove.Depot,
                Quantite = PaletteToMove.Quantite_Restante,
                Palette_IN = PaletteToMove.Identifiant,
                Palette_OUT = PaletteToMove.Identifiant,
                Commentaire_Detail = Commentaire,
                Type_Mouvement_Interne = List_Type_Mouvement_Interne.FirstOrDefault(x => x.IsDeplacement)?.Identifiant,
            };

            if (mouvementInterne.Type_Mouvement_Interne is null)
            {
                SoundService.Current.PlayAsync(SoundType.Error);
                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucun type de mouvement interne existant en mode déplacement disponible. Contactez votre administrateur système !", true);
                return;
            }

            var resultMouvement = await DataAccessService.Current.Mouvement_InterneDataStore.AddEntityAsync(mouvementInterne);
            if (!resultMouvement.Item1)
            {
                SoundService.Current.PlayAsync(SoundType.Error);
                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur dans le déplacement, impossible de sauvegarder ce mouvement, veuillez réessayer", true);
                return;
            }

            PaletteToMove.Adresse_Depot = adresse.Identifiant;
            PaletteToMove.Depot = adresse.Depot;
            var save = await DataAccessService.Current.PaletteDataStore.UpdateEntityAsync(PaletteToMove);

            if (save.Item1)
            {
                await ChatGenerator.GenerateAndInsertChatAutomatic("Déplacement Palette", save.Item2, (chat, id) => { chat.Palette = id; });
                SoundService.Current.PlayAsync(SoundType.Success);
                PaletteToMove = null;
                Verification_AdresseDeplacement = string.Empty;
            }
            else
            {
                // The movement is removed again so that the log matches the unchanged pallet.
                await DataAccessService.Current.Mouvement_InterneDataStore.DeleteEntityAsync(resultMouvement.Item2);
                SoundService.Current.PlayAsync(SoundType.Error);
                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur lors du déplacement de la palette, contactez votre Administrateur.", true);
            }
        }

        #endregion Other Methods
    }
}
