/*
 * Edits a contract date setting that holds one integer value, whose text form is the display text
 * passed to the base class. Saving sends the entity to the Contrat_Date data store, updating when
 * IsEditing is set and adding otherwise. Chats and files are fetched for the setting and linked to
 * it through their own data stores.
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
    /// Edit screen of a contract date setting: its value.
    /// </summary>
    public class Contrat_DateEditItemViewModel : ObservableEditItemViewModel<Contrat_Date>
    {
        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<int> Valeur { get; set; }

        public Contrat_DateEditItemViewModel(Contrat_Date item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, ResourceKeys.Contrat_Date_Edit_Title_Create, ResourceKeys.Contrat_Date_Edit_Title_Update, x => x?.Valeur.ToString(), identifierFromAnotherModule)
        {
            Identifiant = new();
            Valeur = new();
            EndConstructor();
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // No key needs mapping, so the entity is stored as it is and the store's tuple is
            // returned.
            if (IsEditing)
                return await DataAccessService.Current.Contrat_DateDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.Contrat_DateDataStore.AddEntityAsync(toAddOrUpdate);
        }

        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Contrat_Date item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfContrat_DateAsync(item);
        }

        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            // A null chat is left alone, and true is returned in either case.
            if (chat != null)
                chat.Contrat_Date = identifier;

            return true;
        }

        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(Contrat_Date item)
        {
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfContrat_DateAsync(item);
        }

        public override void SetForeignKeyFile_Laps(FILE_LAPS file, long identifier)
        {
            // Links a file to the setting by writing the identifier passed in to its Contrat_Date
            // key.
            file.Contrat_Date = identifier;
        }
    }
}
