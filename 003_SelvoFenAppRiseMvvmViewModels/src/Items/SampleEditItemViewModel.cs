/*
 * An edit view model for Facture_Client whose overrides mostly just await the base implementation.
 * Its own behaviour is linking chats to invoices: it loads the chats of an invoice and sets a
 * chat's Facture key. Saving updates or adds through the Facture_Client data store, chosen by
 * IsEditing. The constructor forwards every argument, including the identifier accessor and title
 * keys, to the base unchanged.
 */
using System;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings.Enums;


namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class SampleEditItemViewModel : ObservableEditItemViewModel<Facture_Client>
    {
        public SampleEditItemViewModel(Facture_Client item, Func<Facture_Client, long?> GetIdentifierOfItem, ResourceKeys resourceTitleForAdd, ResourceKeys resourceTitleForUpdate, Func<Facture_Client, string> funcToGetStringForUpdateInformation = null, string idenifierFromAnotherModule = null, Func<object, Task> whatToDoAfterOpenedAndLoaded = null)
            : base(item, GetIdentifierOfItem, resourceTitleForAdd, resourceTitleForUpdate, funcToGetStringForUpdateInformation, idenifierFromAnotherModule, whatToDoAfterOpenedAndLoaded)
        {
        }

        public override async Task<System.Collections.Generic.IEnumerable<Vue_CHAT_List>> GetChatListAsync(Facture_Client item)
        {
            // Chats are looked up by the given invoice through the CHAT data store.
            return await DataAccessService.Current.CHATDataStore.GetChatsOfFactureAsync(item);
        }

        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            // A null chat is left alone, yet the method still reports true. Otherwise the chat's
            // Facture key is set to the identifier, for example 42 makes chat.Facture 42.
            if (chat != null)
            {
                chat.Facture = identifier;
            }
            return true;
        }

        protected override void InitializeMoreCommands()
        {
            // This override and each Initialize override below only await or call the base
            // implementation, so their behaviour is entirely the base class's.
            base.InitializeMoreCommands();
        }

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
        }

        public override async Task Initialize_1_FKAsync(Facture_Client item)
        {
            await base.Initialize_1_FKAsync(item);
        }

        public override async Task Initialize_2_NNAsync(Facture_Client item)
        {
            await base.Initialize_2_NNAsync(item);
        }

        public override async Task Initialize_3_WhenAnyAsync(Facture_Client item)
        {
            await base.Initialize_3_WhenAnyAsync(item);
        }

        public override async Task Initialize_4_FromEntitySpecifics_BeforeInitiateWhenAny(Facture_Client item)
        {
            await base.Initialize_4_FromEntitySpecifics_BeforeInitiateWhenAny(item);
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Facture_Client item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }

        public override async Task Initialize_5_VerificationRules(Facture_Client item)
        {
            await base.Initialize_5_VerificationRules(item);
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // Update is used when IsEditing is set, add otherwise.
            var res = IsEditing ? await DataAccessService.Current.Facture_ClientDataStore.UpdateEntityAsync(toAddOrUpdate) : await DataAccessService.Current.Facture_ClientDataStore.AddEntityAsync(toAddOrUpdate);

            var isSuccess = res.Item1;

            // The store's tuple is returned as is, so callers see the same success flag and
            // identifier.
            return res;
        }

        public override async Task ActionsToDoInBackgroundAfterSaveAsync(long identifier, bool isAfterAdd)
        {
            // Both after-save hooks defer to the base implementation with the same identifier and
            // add/update flag.
            await base.ActionsToDoInBackgroundAfterSaveAsync(identifier, isAfterAdd);
        }

        public override async Task ActionsToDoAndWaitAfterSaveAsync(long identifier, bool isAfterAdd)
        {
            await base.ActionsToDoAndWaitAfterSaveAsync(identifier, isAfterAdd);
        }

    }
}
