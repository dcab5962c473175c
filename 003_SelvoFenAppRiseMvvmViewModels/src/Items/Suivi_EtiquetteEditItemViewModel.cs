/*
 * Edits the label follow-up of a label validation. The constructor creates one empty verification
 * field per column, then calls EndConstructor. Initialize_5_VerificationRules ties each validation
 * date to the date it must not precede. SaveAsync hands the entity held in toAddOrUpdate to the
 * Suivi_Etiquette data store. The chat and file overrides read attachments through this follow-up
 * and link new ones to it by its identifier.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings.Enums;
using ReactiveUI.Fody.Helpers;
using System.Collections.Generic;
using System;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Edit screen of the label follow-up of a validated label: the dates of the customer and
    /// proof (BAT) exchanges for the unit, case and pallet labels, with the supplier's comments.
    /// </summary>
    public class Suivi_EtiquetteEditItemViewModel : ObservableEditItemViewModel<Suivi_Etiquette>
    {
        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<long> Validation_Etiquette { get; set; }
        [Reactive] public VerificationField<bool> Validation_Client_UVC { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Envoi_Client_UVC { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Validation_Client_UVC { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Envoi_BAT_UVC { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Validation_BAT_UVC { get; set; }
        [Reactive] public VerificationField<string> Commentaire_Fournisseur_UVC { get; set; }
        [Reactive] public VerificationField<bool> Modele_Client_Colis { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Demande_BAT_Colis { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Validation_BAT_Colis { get; set; }
        [Reactive] public VerificationField<string> Commentaire_Fournisseur_Colis { get; set; }
        [Reactive] public VerificationField<bool> Modele_Client_Palette { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Demande_BAT_Palette { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Validation_BAT_Palette { get; set; }
        [Reactive] public VerificationField<string> Commentaire_Fournisseur_Palette { get; set; }

        /// <summary>
        /// Both arguments are optional, so a call with none opens a blank follow-up. The base reads
        /// the identifier through x?.Identifiant, which gives null for a null item, and gets null
        /// where a display-name lambda could go.
        /// </summary>
        public Suivi_EtiquetteEditItemViewModel(Suivi_Etiquette item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, ResourceKeys.Suivi_Etiquette_Edit_Title_Create, ResourceKeys.Suivi_Etiquette_Edit_Title_Update, null, identifierFromAnotherModule)
        {
            Identifiant = new();
            Validation_Etiquette = new();
            Validation_Client_UVC = new();
            Date_Envoi_Client_UVC = new();
            Date_Validation_Client_UVC = new();
            Date_Envoi_BAT_UVC = new();
            Date_Validation_BAT_UVC = new();
            Commentaire_Fournisseur_UVC = new();
            Modele_Client_Colis = new();
            Date_Demande_BAT_Colis = new();
            Date_Validation_BAT_Colis = new();
            Commentaire_Fournisseur_Colis = new();
            Modele_Client_Palette = new();
            Date_Demande_BAT_Palette = new();
            Date_Validation_BAT_Palette = new();
            Commentaire_Fournisseur_Palette = new();
            // EndConstructor is reached only after all sixteen verification fields above have been
            // assigned.
            EndConstructor();
        }

        public override async Task Initialize_5_VerificationRules(Suivi_Etiquette item)
        {
            // The base rules are set first, and the calls below then give the four validation
            // dates their own rule.
            await base.Initialize_5_VerificationRules(item);

            // A proof cannot be validated before it was sent or asked for.
            Date_Validation_Client_UVC.ResetVerificationRule(x => Verifications.DateTimePicker.SuperiorOrEqual(x, Date_Envoi_Client_UVC.Value));
            Date_Validation_BAT_UVC.ResetVerificationRule(x => Verifications.DateTimePicker.SuperiorOrEqual(x, Date_Envoi_BAT_UVC.Value));
            Date_Validation_BAT_Colis.ResetVerificationRule(x => Verifications.DateTimePicker.SuperiorOrEqual(x, Date_Demande_BAT_Colis.Value));
            Date_Validation_BAT_Palette.ResetVerificationRule(x => Verifications.DateTimePicker.SuperiorOrEqual(x, Date_Demande_BAT_Palette.Value));
            // Each sending or request date is linked to its validation date. The rules above read
            // the linked date's Value when they run, not when they are set. For example, sent on
            // the 3rd and validated on the 1st fails, while validated on the 3rd passes.
            Date_Envoi_Client_UVC.AddTestAssocie(Date_Validation_Client_UVC);
            Date_Envoi_BAT_UVC.AddTestAssocie(Date_Validation_BAT_UVC);
            Date_Demande_BAT_Colis.AddTestAssocie(Date_Validation_BAT_Colis);
            Date_Demande_BAT_Palette.AddTestAssocie(Date_Validation_BAT_Palette);
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // IsEditing chooses between updating the stored follow-up and adding a new one. The
            // store's success flag and identifier are returned unchanged.
            if (IsEditing)
                return await DataAccessService.Current.Suivi_EtiquetteDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.Suivi_EtiquetteDataStore.AddEntityAsync(toAddOrUpdate);
        }

        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Suivi_Etiquette item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfSuivi_EtiquetteAsync(item);
        }

        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            // A null chat is left as it is, and the method still returns true.
            if (chat != null)
                chat.Suivi_Etiquette = identifier;

            return true;
        }

        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(Suivi_Etiquette item)
        {
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfSuivi_EtiquetteAsync(item);
        }

        public override void SetForeignKeyFile_Laps(FILE_LAPS file, long identifier)
        {
            // The identifier is written into the file's Suivi_Etiquette column, which links the
            // attachment to this follow-up.
            file.Suivi_Etiquette = identifier;
        }
    }
}
