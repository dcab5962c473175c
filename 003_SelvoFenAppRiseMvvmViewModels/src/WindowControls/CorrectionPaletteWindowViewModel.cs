/*
 * Adds a quantity correction to the pallet-scanning window. A scan, or the pallet handed in at
 * opening, sets PaletteToMove, and a subscription copies the pallet's remaining quantity into both
 * quantity fields. CorrigerCommand, or a VALIDER scan, runs CorrigerAsync. CorrigerAsync turns the
 * difference between the typed and the held quantity into one internal movement and saves it. On
 * success it clears PaletteToMove, which, through the same subscription, resets both fields for
 * the next pallet.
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
    /// Correction of the quantity left on a pallet: the pallet is found from its scanned SSCC, or
    /// given by the stock list that opens the window, and the new quantity in UVC is typed. The gap
    /// is recorded as an internal movement of the first type flagged IsCorrection: out of the
    /// pallet when the quantity goes down, into it when it goes up.
    /// </summary>
    public class CorrectionPaletteWindowViewModel : PaletteScanWindowViewModel
    {
        #region Properties

        /// <summary>
        /// Quantity the pallet held when it was loaded; the gap is measured from it.
        /// </summary>
        [Reactive]
        public double Qte_Adresse_UVC { get; set; }

        /// <summary>
        /// New quantity typed by the user. It starts equal to Qte_Adresse_UVC, so the gap is zero
        /// until it is changed.
        /// </summary>
        [Reactive]
        public double Qte_Corrigee_UVC { get; set; }

        [Reactive]
        public string Raison { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// With no pallet given, the pallet has to come from a scan.
        /// </summary>
        public CorrectionPaletteWindowViewModel() : this(null)
        {
        }

        /// <summary>
        /// With a pallet, the window loads it at once, even when it is already used up.
        /// </summary>
        public CorrectionPaletteWindowViewModel(Vue_Palette_List_Light_Stock palette) : base("Correction de palette", palette)
        {
            SCAN = string.Empty;
            Raison = "Correction";

            EndConstructor();
        }

        #endregion Constructors

        #region Commands

        public ReactiveCommand<object, Unit> CorrigerCommand { get; private set; }
        /// <summary>
        /// The IsLoading guard makes a second press do nothing while a correction is still being
        /// saved.
        /// </summary>
        private async void CorrigerCommandAsync(object sender)
        {
            if (!IsLoading)
            {
                IsLoading = true;
                await CorrigerAsync();
                IsLoading = false;
            }
        }
        private void InitializeCorrigerCommand()
        {
            CorrigerCommand = Command.Create(CorrigerCommandAsync, this);
        }

        protected override void InitializeMoreCommands()
        {
            base.InitializeMoreCommands();
            InitializeCorrigerCommand();
        }

        #endregion Commands

        #region Override Methods

        public override async Task Initialize_3_WhenAnyAsync()
        {
            await base.Initialize_3_WhenAnyAsync();

            // Manual pallet choice needs the correction permission, and is refused when
            // ComeFromPaletteDirect is true.
            CanSelectPaletteManuellement = SecurityService.Current.GetSecurity(SecurityKeys.PalettePermettreCorrectionEdition) && !ComeFromPaletteDirect;

            // The quantity to type starts from what the pallet holds.
            AddToWhenAnys(this.WhenAnyValue(x => x.PaletteToMove)
                .Subscribe(x =>
                {
                    // A null pallet gives 0 for both fields.
                    Qte_Adresse_UVC = x?.Quantite_Restante ?? 0;
                    Qte_Corrigee_UVC = Qte_Adresse_UVC;
                }));

            // This comes after the subscription, so loading the given pallet also fills both
            // quantity fields. The full view item is reloaded by its identifier.
            if (PaletteHacked != null)
            {
                PaletteToMove = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(PaletteHacked.Identifiant);
            }
        }

        #endregion Override Methods

        #region Other Methods

        protected override async Task DataScanned(string data)
        {
            // The scanned keywords CLEAN and VALIDER act as the clean and correct buttons. Any
            // other data is read as a GS1 label.
            if (data == "CLEAN")
            {
                await CleanCommand.Execute();
                return;
            }
            if (data == "VALIDER")
            {
                await CorrigerCommand.Execute();
                return;
            }

            var gs1 = String_Manipulation.GetGS1(data);
            if (!string.IsNullOrEmpty(gs1.Item2))
            {
                await SoundService.Current.PlayAsync(SoundType.Error);
                MessageBoxService.Current.ShowMessageBoxInformation("Erreur de lecture GS1 : " + gs1.Item2.Replace("*error*", string.Empty), true);
                return;
            }

            // Application identifier 00 carries the SSCC. A label with no such field only plays
            // the error sound and changes nothing.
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

        private async Task CorrigerAsync()
        {
            if (PaletteToMove == null)
            {
                return;
            }

            // A quantity of exactly 0 is accepted and empties the pallet. Only negative values are
            // refused.
            if (Qte_Corrigee_UVC < 0)
            {
                SoundService.Current.PlayAsync(SoundType.Error);
                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Impossible de passer la quantité inférieure à 0", true);
                return;
            }

            // Example: the pallet holds 40 and the user types 35, so ecart is -5 and a movement of
            // 5 UVC leaves the pallet. Typing 48 instead gives +8, a movement of 8 into it.
            double ecart = Qte_Corrigee_UVC - Qte_Adresse_UVC;
            // With no gap, nothing is saved and no message is shown.
            if (ecart == 0)
            {
                return;
            }

            var correction = new Mouvement_Interne
            {
                Date_Mouvement = DateTime.Now,
                Date_Saisie = DateTime.Now,
                Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant,
                Commentaire_Detail = Raison,
                Quantite = Math.Abs(ecart),
                Type_Mouvement_Interne = List_Type_Mouvement_Interne.FirstOrDefault(x => x.IsCorrection)?.Identifiant,
            };

            // The movement is checked only after it is built, because its type comes from the
            // first entry of List_Type_Mouvement_Interne flagged IsCorrection.
            if (correction.Type_Mouvement_Interne is null)
            {
                SoundService.Current.PlayAsync(SoundType.Error);
                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucun type de mouvement interne existant en mode correction disponible. Contactez votre administrateur logiciel !", true);
                return;
            }

            // Only one side of the movement is filled. OUT is used for a decrease and IN for an
            // increase, and both use the pallet's current depot and address.
            if (ecart < 0)
            {
                correction.Palette_OUT = PaletteToMove.Identifiant;
                correction.Depot_OUT = PaletteToMove.Depot;
                correction.Adresse_Depot_OUT = PaletteToMove.Adresse_Depot;
            }
            else
            {
                correction.Palette_IN = PaletteToMove.Identifiant;
                correction.Depot_IN = PaletteToMove.Depot;
                correction.Adresse_Depot_IN = PaletteToMove.Adresse_Depot;
            }

            var inserted = await DataAccessService.Current.Mouvement_InterneDataStore.AddEntityAsync(correction);

            if (inserted.Item1)
            {
                SoundService.Current.PlayAsync(SoundType.Success);
                // The message shows the signed gap, for example -5 for a decrease of 5 UVC.
                MessageBoxService.Current.ShowMessageBoxInformation("Correction validée de " + ecart.ToString() + " UVC", true);
                // Clearing the pallet also sets both quantities back to 0 through the
                // subscription.
                PaletteToMove = null;
            }
            else
            {
                SoundService.Current.PlayAsync(SoundType.Error);
                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur dans la correction, impossible de sauvegarder ce mouvement, veuillez réessayer", true);
            }
        }

        #endregion Other Methods
    }
}
