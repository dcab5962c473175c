/*
 * Edit form for a lot that binds its number, supplier number, balance flag, best-before and
 * manufacturing dates, article and supplier to verification fields. The supplier list is loaded
 * once. The article list depends on the chosen supplier: it is loaded after the supplier field is
 * set and reloaded whenever the supplier changes. Saving strips spaces from the number, then
 * updates or adds the entity depending on whether an existing lot is being edited. Chat, file and
 * follow-up lists are fetched through lot-specific data store queries.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Splat;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class LotEditItemViewModel : ObservableEditItemViewModel<Lot>
    {
        /// <summary>
        /// The base receives the identifier selector, the create and update title keys and the
        /// number as display text. All verification fields are created before EndConstructor so
        /// that later initialization steps find non-null fields.
        /// </summary>
        public LotEditItemViewModel(Lot item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Lots_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Lots_Edit_Title_Update, x => x?.Numero, identifierFromAnotherModule)
        {
            Identifiant = new();
            Numero = new();
            Numero_Fournisseur = new();
            Solde = new();
            Date_DLUO = new();
            Date_Fabrication = new();
            Article = new();
            Fournisseur = new();
            EndConstructor();
        }

        #region Others

        #region CHAT

        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Lot item) => await DataAccessService.Current.CHATDataStore.GetChatsOfLotAsync(item);

        /// <summary>
        /// A null chat is left untouched, and the method returns true in both cases.
        /// </summary>
        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            if (chat != null)
            {
                chat.Lot = identifier;
            }
            return true;
        }
        #endregion
        #region FileLaps
        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(Lot item) => await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfLotAsync(item);

        /// <summary>
        /// The file entry's Lot is set to the lot identifier.
        /// </summary>
        public override void SetForeignKeyFile_Laps(FILE_LAPS chat, long identifier) => chat.Lot = identifier;

        #endregion
        #region SuiviLaps
        public override async Task<IEnumerable<Vue_SUIVI_LAPS_List>> GetSuivi_LapsListAsync(Lot item) => await DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfLotAsync(item);

        #endregion

        #endregion

        #region Prop
        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<string> Numero { get; set; }
        [Reactive] public VerificationField<string> Numero_Fournisseur { get; set; }
        [Reactive] public VerificationField<bool?> Solde { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_DLUO { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Fabrication { get; set; }
        [Reactive] public VerificationField<Vue_Article_List> Article { get; set; }
        [Reactive] public VerificationField<Vue_Fournisseur_List> Fournisseur { get; set; }
        /// <summary>
        /// Starts as null and is filled by LoadArticlesAsync. It holds only the articles of the
        /// currently selected supplier.
        /// </summary>
        [Reactive] public List<Vue_Article_List> List_Article { get; set; } = null;
        [Reactive] public List<Vue_Fournisseur_List> List_Fournisseur { get; set; } = null;
        #endregion

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // Only the supplier list is loaded here, because the article list cannot be built
            // until a supplier is known.
            AddLoadListTask(async () =>
            {
                List_Fournisseur = (await DataAccessService.Current.FournisseurDataStore.GetViewItemsAsync()).ToList();
            });
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Lot item)
        {
            await Task.Delay(0);
            // The supplier is matched by identifier against the loaded list. A new lot or an
            // unknown identifier yields a null value, which the NotNull rule then flags.
            Fournisseur = InitializeVerificationField(List_Fournisseur.FirstOrDefault(x => x.Identifiant == item?.Fournisseur));
            // Articles are loaded before the article field is set, so the lot's article can be
            // found in the supplier's list.
            await LoadArticlesAsync();
            Article = InitializeVerificationField(List_Article.FirstOrDefault(x => x.Identifiant == item?.Article));

            // Skip(1) drops the initial value emitted on subscription, since the articles for it
            // were just loaded. Every later supplier change reloads the article list.
            this.WhenAnyValue(x => x.Fournisseur.Value)
                .Skip(1)
                .Subscribe(async x =>
                {
                    await LoadArticlesAsync();
                });

        }

        public override async Task Initialize_5_VerificationRules(Lot item)
        {
            await Task.Delay(0);
            // The number is required, cannot be only whitespace and is limited to 45 characters.
            // The check applies to the typed value, before spaces are stripped on save.
            Numero.ResetVerificationRule((x) =>
                x.NotEmptyOrWhitespace().AndMaxSize(x, 45));

            Article.ResetVerificationRule((x) =>
                Verifications.Object.NotNull(x));

            Fournisseur.ResetVerificationRule((x) =>
                Verifications.Object.NotNull(x));

        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // All spaces are removed before saving, for example "LOT 12 A" becomes "LOT12A". A
            // null field or value stores null.
            toAddOrUpdate.Numero = Numero?.Value?.Replace(" ",string.Empty);  
            Tuple<bool, long> result = null;
            // IsEditing selects update versus insert. Both return the store's success flag paired
            // with an identifier.
            if (IsEditing)
            {
                result = await DataAccessService.Current.LotDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                result = await DataAccessService.Current.LotDataStore.AddEntityAsync(toAddOrUpdate);
            }
            return result;
        }

        private async Task LoadArticlesAsync()
        {
            // The article query is filtered by the selected supplier, which may be null. A null
            // result becomes an empty list, so lookups on List_Article never face a null list
            // after this call.
            List_Article = (await DataAccessService.Current.FournisseurDataStore.GetArticlesAsync(Fournisseur?.Value))?.ToList() ?? new List<Vue_Article_List>();
        }

    }
}
