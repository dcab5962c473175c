/*
 * A partial ReactiveUI view model for editing an Inventaire record. It exposes the record's header
 * values as verification fields and the inventory content rows, and it tracks the rows removed
 * through the remove command in a separate list. It also holds five comparison result lists, each
 * with a flag and a count, plus the depot choices. InitializeMoreCommands builds every command at
 * once. Each command handler is async void: most forward to a Task-returning overload that takes a
 * bool, and the others reload comparison data through LoadComparaisonsAsync with different flags.
 */
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Extensions;
using Newtonsoft.Json;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SelvoFen.Strings;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class InventaireEditItemViewModel : ObservableEditItemViewModel<Inventaire>
    {
        #region Référentiels
        private Type_Mouvement_Interne typeMouvementInterneRangement;
        private Type_Mouvement_Interne typeMouvementInterneDeplacement;
        private Type_Mouvement_Interne typeMouvementInterneCorrection;
        #endregion

        #region Fields
        /// <summary>
        /// ReactiveUI.Fody weaves property-changed notification into each [Reactive] auto-property
        /// setter, so the view is notified only when the whole VerificationField is replaced, not
        /// when something inside it changes.
        /// </summary>
        [Reactive]
        public Verifications.VerificationField<long> Identifiant { get; set; }

        [Reactive]
        public Verifications.VerificationField<string> Libelle { get; set; }

        [Reactive]
        public Verifications.VerificationField<System.DateTime?> Date_Inventaire { get; set; }

        [Reactive]
        public Verifications.VerificationField<bool> Etat { get; set; }

        [Reactive]
        public Verifications.VerificationField<bool> IsLight { get; set; }

        /// <summary>
        /// Depot holds one entry of the same Vue_Depot_List type that List_Depot holds, so the
        /// selected depot can be matched against those choices.
        /// </summary>
        [Reactive]
        public Verifications.VerificationField<Vue_Depot_List> Depot { get; set; }
        #endregion

        #region Properties  
        /// <summary>
        /// Inventaire_Contenus_Selected is the only row the remove command acts on, and
        /// Inventaire_Contenus_Removed is passed along with it to TryToRemove.
        /// </summary>
        [Reactive]
        public BindingList<Vue_Inventaire_Contenu_List> Inventaire_Contenus { get; set; }

        [Reactive]
        public Vue_Inventaire_Contenu_List Inventaire_Contenus_Selected { get; set; }

        [Reactive]
        public List<Vue_Inventaire_Contenu_List> Inventaire_Contenus_Removed { get; set; }




        /// <summary>
        /// Each comparison category below uses the same three properties: a BindingList of
        /// SelectableObject wrappers, a bool flag and an int count. None of them is assigned in
        /// this class body, so they keep their values only as long as other code sets them.
        /// </summary>
        [Reactive]
        public BindingList<SelectableObject<Comparaison_Inventaire_ErrorLot>> Comparaison_Inventaire_ErrorLot { get; set; }

        [Reactive]
        public bool IsComparaison_Inventaire_ErrorLot { get; set; }

        [Reactive]
        public int CountComparaison_Inventaire_ErrorLot { get; set; }



        [Reactive]
        public BindingList<SelectableObject<Comparaison_Inventaire_ErrorAdresse>> Comparaison_Inventaire_ErrorAdresse { get; set; }

        [Reactive]
        public bool IsComparaison_Inventaire_ErrorAdresse { get; set; }

        [Reactive]
        public int CountComparaison_Inventaire_ErrorAdresse { get; set; }



        [Reactive]
        public BindingList<SelectableObject<Comparaison_Inventaire_ErrorQuantite>> Comparaison_Inventaire_ErrorQuantite { get; set; }


        [Reactive]
        public bool IsComparaison_Inventaire_ErrorQuantite { get; set; }

        [Reactive]
        public int CountComparaison_Inventaire_ErrorQuantite { get; set; }



        [Reactive]
        public BindingList<SelectableObject<Comparaison_Inventaire_ErrorPalettePlusExistante>> Comparaison_Inventaire_ErrorPalettePlusExistante { get; set; }

        [Reactive]
        public bool IsComparaison_Inventaire_ErrorPalettePlusExistante { get; set; }

        [Reactive]
        public int CountComparaison_Inventaire_ErrorPalettePlusExistante { get; set; }



        [Reactive]
        public BindingList<SelectableObject<Comparaison_Inventaire_ErrorNouvellePalette>> Comparaison_Inventaire_ErrorNouvellePalette { get; set; }

        [Reactive]
        public bool IsComparaison_Inventaire_ErrorNouvellePalette { get; set; }

        [Reactive]
        public int CountComparaison_Inventaire_ErrorNouvellePalette { get; set; }

        #endregion

        #region Référentiels
        /// <summary>
        /// Depot choices, typed like Depot itself.
        /// </summary>
        [Reactive]
        public List<Vue_Depot_List> List_Depot { get; set; }
        #endregion

        #region Commands
        public ReactiveCommand<object, Unit> ReloadComparaisonsCommand { get; private set; }
        /// <summary>
        /// The two awaits run in sequence: Initialize_2_NNAsync must finish on AssociatedItem
        /// before LoadComparaisonsAsync runs with true. Because the method is async void, an
        /// exception from either call goes to the synchronization context rather than back to the
        /// command.
        /// </summary>
        private async void ReloadComparaisonsCommandAsync(object sender)
        {
            await Initialize_2_NNAsync(AssociatedItem);

            await LoadComparaisonsAsync(AssociatedItem, true);
        }
        /// <summary>
        /// The command takes an object parameter, but the handler ignores it.
        /// </summary>
        private void InitializeReloadComparaisonsCommand()
        {
            this.ReloadComparaisonsCommand = Command.Create<object>(this.ReloadComparaisonsCommandAsync,
                this);
        }





        public ReactiveCommand<object, Unit> RemoveInventaire_ContenuCommand { get; private set; }
        private async void RemoveInventaire_ContenuCommandAsync(object sender)
        {
            // Awaiting Task.Delay(0) continues immediately because the task is already complete,
            // and no await follows it here, so the confirmation and the removal run synchronously
            // on the caller's thread.
            await Task.Delay(0);

            // && short-circuits, so when nothing is selected the confirmation box is never shown.
            // When the user answers no, the collections stay untouched.
            if (Inventaire_Contenus_Selected != null &&
                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Êtes-vous sûr de vouloir supprimer l'élément sélectionné ?", true))
            {
                // The ?. means a null content list skips the removal silently, even after the user
                // confirmed.
                Inventaire_Contenus?.TryToRemove(Inventaire_Contenus_Selected, Inventaire_Contenus_Removed);
            }
        }
        private void InitializeRemoveInventaire_ContenuCommand()
        {
            this.RemoveInventaire_ContenuCommand = Command.Create<object>(this.RemoveInventaire_ContenuCommandAsync,
                this);
        }




        public ReactiveCommand<object, Unit> TerminerInventaireCommand { get; private set; }
        /// <summary>
        /// Handlers of this shape discard the command parameter and call the bool overload with
        /// true. Any exception from that awaited Task surfaces through this async void method
        /// instead of the command.
        /// </summary>
        private async void TerminerInventaireCommandAsync(object sender)
        {
            await Task.Delay(0);

            await this.TerminerInventaireCommandAsync(true);
        }
        // Draft body; the working TerminerInventaireCommandAsync(bool) stands in InventaireEditItemViewModel.Finish.cs.
        private async Task TerminerInventaireCommandAsync_Ebauche(bool testChanges)
        {
            // Tache distincte non awaitée.
            _ = Task.Delay(1);
            // Terminer l'inventaire!
            if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("<a:Id_296 ForceExactEqual='True' />", true, TypeMessageBox.Question))
            {

            }
        }
        private void InitializeTerminerInventaireCommand()
        {
            this.TerminerInventaireCommand = Command.Create<object>(this.TerminerInventaireCommandAsync,
                this);
        }





        public ReactiveCommand<object, Unit> ValiderComparaison_Inventaire_ErrorLotCommand { get; private set; }
        /// <summary>
        /// Same forwarding pattern as the finish handler: the await of the already completed
        /// Task.Delay(0) yields nothing, and the real work is the bool overload called with true.
        /// </summary>
        private async void ValiderComparaison_Inventaire_ErrorLotCommandAsync(object sender)
        {
            await Task.Delay(0);

            await this.ValiderComparaison_Inventaire_ErrorLotCommandAsync(true);
        }
        // Draft body; the working ValiderComparaison_Inventaire_ErrorLotCommandAsync(bool) stands in InventaireEditItemViewModel.ValidateAddressLotPallet.cs.
        private async Task ValiderComparaison_Inventaire_ErrorLotCommandAsync_Ebauche(bool testChanges)
        {
            // Tache distincte non awaitée.
            _ = Task.Delay(1);


        }
        private void InitializeValiderComparaison_Inventaire_ErrorLotCommand()
        {
            this.ValiderComparaison_Inventaire_ErrorLotCommand = Command.Create<object>(this.ValiderComparaison_Inventaire_ErrorLotCommandAsync,
                this);
        }



        public ReactiveCommand<object, Unit> ValiderComparaison_Inventaire_ErrorAdresseCommand { get; private set; }
        /// <summary>
        /// Forwards to the address-error overload with true. The parameter is unused, as in the
        /// lot-error handler.
        /// </summary>
        private async void ValiderComparaison_Inventaire_ErrorAdresseCommandAsync(object sender)
        {
            await Task.Delay(0);

            await this.ValiderComparaison_Inventaire_ErrorAdresseCommandAsync(true);
        }
        // Draft body; the working ValiderComparaison_Inventaire_ErrorAdresseCommandAsync(bool) stands in InventaireEditItemViewModel.ValidateAddressLotPallet.cs.
        private async Task ValiderComparaison_Inventaire_ErrorAdresseCommandAsync_Ebauche(bool testChanges)
        {
            // Tache distincte non awaitée.
            _ = Task.Delay(1);


        }
        private void InitializeValiderComparaison_Inventaire_ErrorAdresseCommand()
        {
            this.ValiderComparaison_Inventaire_ErrorAdresseCommand = Command.Create<object>(this.ValiderComparaison_Inventaire_ErrorAdresseCommandAsync,
                this);
        }




        public ReactiveCommand<object, Unit> ValiderComparaison_Inventaire_ErrorQuantiteCommand { get; private set; }
        /// <summary>
        /// Forwards to the quantity-error overload with true.
        /// </summary>
        private async void ValiderComparaison_Inventaire_ErrorQuantiteCommandAsync(object sender)
        {
            await Task.Delay(0);

            await this.ValiderComparaison_Inventaire_ErrorQuantiteCommandAsync(true);
        }
        // Draft body; the working ValiderComparaison_Inventaire_ErrorQuantiteCommandAsync(bool) stands in InventaireEditItemViewModel.ValidatePalletQuantity.cs.
        private async Task ValiderComparaison_Inventaire_ErrorQuantiteCommandAsync_Ebauche(bool testChanges)
        {
            // Tache distincte non awaitée.
            _ = Task.Delay(1);


        }
        private void InitializeValiderComparaison_Inventaire_ErrorQuantiteCommand()
        {
            this.ValiderComparaison_Inventaire_ErrorQuantiteCommand = Command.Create<object>(this.ValiderComparaison_Inventaire_ErrorQuantiteCommandAsync,
                this);
        }





        public ReactiveCommand<object, Unit> ValiderComparaison_Inventaire_ErrorPalettePlusExistanteCommand { get; private set; }
        /// <summary>
        /// Forwards to the overload for pallets that no longer exist, again with true.
        /// </summary>
        private async void ValiderComparaison_Inventaire_ErrorPalettePlusExistanteCommandAsync(object sender)
        {
            await Task.Delay(0);

            await this.ValiderComparaison_Inventaire_ErrorPalettePlusExistanteCommandAsync(true);
        }
        // Draft body; the working ValiderComparaison_Inventaire_ErrorPalettePlusExistanteCommandAsync(bool) stands in InventaireEditItemViewModel.ValidatePalletQuantity.cs.
        private async Task ValiderComparaison_Inventaire_ErrorPalettePlusExistanteCommandAsync_Ebauche(bool testChanges)
        {
            // Tache distincte non awaitée.
            _ = Task.Delay(1);


        }
        private void InitializeValiderComparaison_Inventaire_ErrorPalettePlusExistanteCommand()
        {
            this.ValiderComparaison_Inventaire_ErrorPalettePlusExistanteCommand = Command.Create<object>(this.ValiderComparaison_Inventaire_ErrorPalettePlusExistanteCommandAsync,
                this);
        }



        public ReactiveCommand<object, Unit> ValiderComparaison_Inventaire_ErrorNouvellePaletteCommand { get; private set; }
        /// <summary>
        /// Forwards to the new-pallet overload with true.
        /// </summary>
        private async void ValiderComparaison_Inventaire_ErrorNouvellePaletteCommandAsync(object sender)
        {
            await Task.Delay(0);

            await this.ValiderComparaison_Inventaire_ErrorNouvellePaletteCommandAsync(true);
        }
        // Draft body; the working ValiderComparaison_Inventaire_ErrorNouvellePaletteCommandAsync(bool) stands in InventaireEditItemViewModel.ValidateAddressLotPallet.cs.
        private async Task ValiderComparaison_Inventaire_ErrorNouvellePaletteCommandAsync_Ebauche(bool testChanges)
        {
            // Tache distincte non awaitée.
            _ = Task.Delay(1);


        }
        private void InitializeValiderComparaison_Inventaire_ErrorNouvellePaletteCommand()
        {
            this.ValiderComparaison_Inventaire_ErrorNouvellePaletteCommand = Command.Create<object>(this.ValiderComparaison_Inventaire_ErrorNouvellePaletteCommandAsync,
                this);
        }



        public ReactiveCommand<object, Unit> ExportExcelCommand { get; private set; }
        /// <summary>
        /// Only a RadGridView parameter does anything. Any other value, including null, falls
        /// through the pattern match, and no window or message is shown.
        /// </summary>
        private async void ExportExcelCommandAsync(object parameter)
        {
            if (parameter is RadGridView rgv)
            {
                // The grid is handed to the window displayer under the Export key, and whatever
                // Get returns is discarded.
                Services.Window_Displayer_Service.Current.Get<ExportViewModel>(Services.Window_Displayer_Service_Keys.Export, rgv);
            }
        }

        private void InitializeExportExcelCommand()
        {
            this.ExportExcelCommand = Command.Create<object>(
                this.ExportExcelCommandAsync,
                this);
        }




        public ReactiveCommand<object, Unit> ReloadContenusCommand { get; private set; }
        /// <summary>
        /// Unlike ReloadComparaisonsCommandAsync, this skips Initialize_2_NNAsync and calls
        /// LoadComparaisonsAsync with false. Both reload paths therefore share one loader and
        /// differ only in that flag and the preceding initialization.
        /// </summary>
        private async void ReloadContenusCommandAsync(object parameter)
        {
            await LoadComparaisonsAsync(this.AssociatedItem, false);
        }
        private void InitializeReloadContenusCommand()
        {
            this.ReloadContenusCommand = Command.Create<object>(
                this.ReloadContenusCommandAsync,
                this);
        }



        #endregion

        #region Initialize
        /// <summary>
        /// Builds all ten commands. Every command property stays null until this override runs, so
        /// any binding evaluated earlier sees no command. The calls do not depend on each other,
        /// and each one only assigns its own property.
        /// </summary>
        protected override void InitializeMoreCommands()
        {
            this.InitializeRemoveInventaire_ContenuCommand();

            this.InitializeTerminerInventaireCommand();

            this.InitializeValiderComparaison_Inventaire_ErrorLotCommand();

            this.InitializeValiderComparaison_Inventaire_ErrorAdresseCommand();

            this.InitializeValiderComparaison_Inventaire_ErrorQuantiteCommand();

            this.InitializeValiderComparaison_Inventaire_ErrorPalettePlusExistanteCommand();

            this.InitializeValiderComparaison_Inventaire_ErrorNouvellePaletteCommand();

            this.InitializeReloadComparaisonsCommand();

            this.InitializeExportExcelCommand();

            this.InitializeReloadContenusCommand();
        }
        #endregion
    }
}
