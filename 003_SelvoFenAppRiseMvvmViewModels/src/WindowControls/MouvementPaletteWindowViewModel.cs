/*
 * Each scan goes through DataScanned, which sorts it into a command keyword, a destination
 * address, or an SSCC that loads PaletteToMove through the base search. DeplacerCommand, or the
 * "VALIDER" scan, runs DeplacerAsync. That method checks that the address exists in the pallet's
 * depot and is free, writes the Mouvement_Interne, then updates the pallet. If the pallet update
 * fails, it deletes the movement again. On success it clears the pallet and the destination, ready
 * for the next pallet.
 */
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
    public class MouvementPaletteWindowViewModel : PaletteScanWindowViewModel
    {
        #region Properties

        /// <summary>
        /// Scanned full address of the destination.
        /// </summary>
        [Reactive]
        public string Verification_AdresseDeplacement { get; set; }

        /// <summary>
        /// Copied into Commentaire_Detail of every movement written; it starts as "Mouvement
        /// interne" and the user may change it.
        /// </summary>
        [Reactive]
        public string Commentaire { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Without a pallet, ComeFromPaletteDirect is false and SCAN starts empty, so nothing is
        /// searched at initialisation.
        /// </summary>
        public MouvementPaletteWindowViewModel() : this(null)
        {
        }

        /// <summary>
        /// With a pallet, the window searches it at once from its number.
        /// </summary>
        public MouvementPaletteWindowViewModel(Vue_Palette_List_Light_Stock palette) : base("Mouvement interne de palette", palette)
        {
            // Seeding SCAN with the pallet number is what makes Initialize_3_WhenAnyAsync search
            // it; a null pallet leaves SCAN empty.
            SCAN = palette?.Numero ?? string.Empty;
            Verification_AdresseDeplacement = string.Empty;
            Commentaire = "Mouvement interne";

            EndConstructor();
        }

        #endregion Constructors

        #region Commands

        /// <summary>
        /// Run by the button or by a "VALIDER" scan through DataScanned.
        /// </summary>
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
            // Created in InitializeMoreCommands after the base commands, so DataScanned can
            // execute it as well as CleanCommand.
            DeplacerCommand = Command.Create(DeplacerCommandAsync, this);
        }

        /// <summary>
        /// Besides the pallet and SCAN cleared by the base, the scanned destination is cleared too,
        /// so a "CLEAN" scan resets the whole form.
        /// </summary>
        protected override void Clean()
        {
            base.Clean();
            Verification_AdresseDeplacement = string.Empty;
        }

        protected override void InitializeMoreCommands()
        {
            // The base call comes first so the search, choice and clean commands exist alongside
            // DeplacerCommand.
            base.InitializeMoreCommands();
            InitializeDeplacerCommand();
        }

        #endregion Commands

        #region Override Methods

        public override async Task Initialize_3_WhenAnyAsync()
        {
            await base.Initialize_3_WhenAnyAsync();

            // Manual pallet choice needs the internal-movement security right and is refused when
            // the opener already gave a pallet.
            CanSelectPaletteManuellement = SecurityService.Current.GetSecurity(SecurityKeys.PaletteMouvementInterne) && !ComeFromPaletteDirect;

            // A SCAN given before initialisation (pallet passed by the opener) is searched at once.
            if (!string.IsNullOrEmpty(SCAN))
            {
                await SearchPaletteScannedAsync();
            }
        }

        #endregion Override Methods

        #region Other Methods

        /// <summary>
        /// "CLEAN" and "VALIDER" run the matching command; a storage address fills the
        /// destination; any other GS1 code is searched for an SSCC.
        /// </summary>
        protected override async Task DataScanned(string data)
        {
            // The keywords are tested before any GS1 parsing, so "CLEAN" and "VALIDER" never reach
            // GetGS1.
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

            // In GS1, application identifier 00 carries the SSCC, so only a code holding that
            // field can pick a pallet.
            var sscc = String_Manipulation.GetString(gs1.Item1, "00");
            if (!string.IsNullOrEmpty(sscc))
            {
                await SoundService.Current.PlayAsync(SoundType.Success);
                // SCAN is set before the search because SearchPaletteScannedAsync reads the pallet
                // key from SCAN.
                SCAN = sscc;
                await SearchPaletteScannedAsync();
            }
            else
            {
                // A GS1 code without an SSCC only plays the error sound; the pallet, SCAN and
                // destination stay as they were.
                await SoundService.Current.PlayAsync(SoundType.Error);
            }
        }

        private async Task DeplacerAsync()
        {
            // With no pallet loaded the call returns silently, with no sound or message.
            if (PaletteToMove == null)
            {
                return;
            }

            // The address is looked up in the pallet's depot, else the depot selected in the
            // shell, else 0. For example, a pallet with no depot while no depot is selected
            // searches depot 0.
            var adresse = await DataAccessService.Current.Adresse_DepotDataStore.GetAdresse_DepotWithFullAdresses(Verification_AdresseDeplacement, PaletteToMove.Depot ?? ShellViewModel.Current.SelectedDepot?.Identifiant ?? 0);
            if (adresse == null)
            {
                SoundService.Current.PlayAsync(SoundType.Error);
                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("L'adresse de destination Flashée n'éxiste pas.", true);
                return;
            }

            // The free check runs only after the address is known to exist, since it needs the
            // address identifier.
            if (!await DataAccessService.Current.Adresse_DepotDataStore.IsLibreAsync(adresse.Identifiant))
            {
                SoundService.Current.PlayAsync(SoundType.Error);
                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("L'adresse de destination n'est pas vide.", true);
                return;
            }

            // The whole pallet moves, so Palette_IN and Palette_OUT are the same pallet, and
            // Quantite is its remaining quantity. The OUT fields are read before the pallet is
            // changed, so they still hold its old address and depot.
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

            // Without a movement type flagged IsDeplacement, the method stops before writing
            // anything, so neither the log nor the pallet changes.
            if (mouvementInterne.Type_Mouvement_Interne is null)
            {
                SoundService.Current.PlayAsync(SoundType.Error);
                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucun type de mouvement interne existant en mode déplacement disponible. Contactez votre administrateur système !", true);
                return;
            }

            // Item1 tells whether the movement was saved; Item2 is kept so the movement can be
            // deleted if the pallet update fails.
            var resultMouvement = await DataAccessService.Current.Mouvement_InterneDataStore.AddEntityAsync(mouvementInterne);
            if (!resultMouvement.Item1)
            {
                SoundService.Current.PlayAsync(SoundType.Error);
                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur dans le déplacement, impossible de sauvegarder ce mouvement, veuillez réessayer", true);
                return;
            }

            // The pallet takes its new address and depot only after the movement exists, so a
            // pallet is never moved without a log entry.
            PaletteToMove.Adresse_Depot = adresse.Identifiant;
            PaletteToMove.Depot = adresse.Depot;
            var save = await DataAccessService.Current.PaletteDataStore.UpdateEntityAsync(PaletteToMove);

            if (save.Item1)
            {
                // The chat entry is linked to the identifier returned by the pallet save.
                await ChatGenerator.GenerateAndInsertChatAutomatic("Déplacement Palette", save.Item2, (chat, id) => { chat.Palette = id; });
                SoundService.Current.PlayAsync(SoundType.Success);
                // Clearing the pallet and the destination readies the window for the next pallet;
                // SCAN was already cleared by the search.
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
