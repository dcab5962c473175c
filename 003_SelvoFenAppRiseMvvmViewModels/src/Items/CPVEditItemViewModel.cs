/*
 * Edits a sales price condition together with its customer and article links. Initialization runs
 * in numbered steps: the discount type, customer and article lists are read first, then the stored
 * discount type and links are matched by identifier against those lists, then the field rules are
 * set. Each link collection is kept twice, once as loaded and once as edited. On save, the
 * condition is written first, and its returned identifier is used to write only the links added or
 * removed since loading.
 */
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings.Enums;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Edit screen of a sales price condition (CPV): its discount type, label, value, period and
    /// pallet threshold, and the customers and articles it applies to. The links are saved after
    /// the condition.
    /// </summary>
    public class CPVEditItemViewModel : ObservableEditItemViewModel<CPV>
    {
        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<Vue_Type_Remise_List> Type_Remise { get; set; }
        [Reactive] public VerificationField<string> Libelle { get; set; }
        [Reactive] public VerificationField<double?> Valeur { get; set; }
        [Reactive] public VerificationField<DateTime> Date_Debut { get; set; }
        [Reactive] public VerificationField<DateTime> Date_Fin { get; set; }
        [Reactive] public VerificationField<int?> Condition { get; set; }

        /// <summary>
        /// Clients holds the customers as edited and Clients_Base holds them as loaded. The two
        /// derived lists below compare the two, treating a null side as empty, with membership
        /// decided by List.Contains on Vue_Client_List.
        /// </summary>
        [Reactive] public VerificationField<ObservableCollection<Vue_Client_List>> Clients { get; set; }
        [Reactive] public List<Vue_Client_List> Clients_Base { get; set; }
        /// <summary>
        /// Example: loaded {A, B} and edited {B, C} give Removed {A} and Added {C}. An unchanged
        /// selection gives two empty lists, so a save writes no customer link.
        /// </summary>
        public List<Vue_Client_List> Clients_Removed => (Clients_Base ?? new List<Vue_Client_List>()).Where(x => !(Clients?.Value ?? new ObservableCollection<Vue_Client_List>()).Contains(x)).ToList();
        public List<Vue_Client_List> Clients_Added => (Clients?.Value ?? new ObservableCollection<Vue_Client_List>()).Where(x => !(Clients_Base ?? new List<Vue_Client_List>()).Contains(x)).ToList();

        /// <summary>
        /// Articles use the same loaded-versus-edited pair as Clients, with Removed and Added
        /// worked out the same way.
        /// </summary>
        [Reactive] public VerificationField<ObservableCollection<Vue_Article_List>> Articles { get; set; }
        [Reactive] public List<Vue_Article_List> Articles_Base { get; set; }
        public List<Vue_Article_List> Articles_Removed => (Articles_Base ?? new List<Vue_Article_List>()).Where(x => !(Articles?.Value ?? new ObservableCollection<Vue_Article_List>()).Contains(x)).ToList();
        public List<Vue_Article_List> Articles_Added => (Articles?.Value ?? new ObservableCollection<Vue_Article_List>()).Where(x => !(Articles_Base ?? new List<Vue_Article_List>()).Contains(x)).ToList();

        /// <summary>
        /// Lookup lists filled by Initialize_0_LoadListsAsync. Initialize_1_FKAsync and
        /// Initialize_2_NNAsync map stored identifiers to entries of these lists.
        /// </summary>
        [Reactive] public List<Vue_Type_Remise_List> List_Type_Remise { get; set; }
        [Reactive] public List<Vue_Client_List> List_Clients { get; set; }
        [Reactive] public List<Vue_Article_List> List_Articles { get; set; }

        public CPVEditItemViewModel(CPV item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, ResourceKeys.CPV_Edit_Title_Create, ResourceKeys.CPV_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Type_Remise = new();
            Libelle = new();
            Valeur = new();
            // Both dates start at today, so a new condition passes the rule that the end must be
            // on or after the start until the user moves one of them.
            Date_Debut = new(DateTime.Today);
            Date_Fin = new(DateTime.Today);
            Condition = new();
            // The edited and loaded collections both start empty, so before any load Added and
            // Removed are both empty.
            Clients = new(new ObservableCollection<Vue_Client_List>());
            Clients_Base = new List<Vue_Client_List>();
            Articles = new(new ObservableCollection<Vue_Article_List>());
            Articles_Base = new List<Vue_Article_List>();
            // Every field is created before EndConstructor runs.
            EndConstructor();
        }

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // The three reads are registered through AddLoadListTask rather than awaited one after
            // another here.
            AddLoadListTask(async () => List_Type_Remise = (await DataAccessService.Current.Type_RemiseDataStore.GetViewItemsAsync(false)).ToList());
            AddLoadListTask(async () => List_Clients = (await DataAccessService.Current.ClientDataStore.GetViewItemsAsync(false)).ToList());
            AddLoadListTask(async () => List_Articles = (await DataAccessService.Current.ArticleDataStore.GetViewItemsAsync(false)).ToList());
        }

        public override async Task Initialize_1_FKAsync(CPV item)
        {
            await base.Initialize_1_FKAsync(item);

            // The stored discount type number is matched against List_Type_Remise. A missing list,
            // a new condition or an unknown number leaves the field null, which the NotNull rule
            // then reports.
            Type_Remise.Value = List_Type_Remise?.FirstOrDefault(x => x.Identifiant == item?.Type_Remise);
        }

        public override async Task Initialize_2_NNAsync(CPV item)
        {
            await base.Initialize_2_NNAsync(item);

            (await DataAccessService.Current.CPV_ClientDataStore.GetItemsLeftAsync(item?.Identifiant ?? 0)).ToList()
                .ForEach(x => Clients_Base.Add(List_Clients.FirstOrDefault(y => y.Identifiant == x.Client)));
            // Each stored link row of the condition (identifier 0 when there is no item) is mapped
            // to the customer entry with the same identifier and added to Clients_Base. Clients is
            // then set from that list, and from here the difference between the two is what
            // SaveAsync writes.
            Clients.Value = Clients_Base.AsObservableCollection();

            (await DataAccessService.Current.CPV_ArticleDataStore.GetItemsLeftAsync(item?.Identifiant ?? 0)).ToList()
                .ForEach(x => Articles_Base.Add(List_Articles.FirstOrDefault(y => y.Identifiant == x.Article)));
            // Articles are loaded the same way, through CPV_ArticleDataStore and the Article
            // identifier of each link row.
            Articles.Value = Articles_Base.AsObservableCollection();
        }

        public override async Task Initialize_5_VerificationRules(CPV item)
        {
            await base.Initialize_5_VerificationRules(item);

            // A discount type must be chosen, and the label must be non-blank and at most 255
            // characters. The end date must be on or after the start date.
            Type_Remise.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            Libelle.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
            Date_Fin.ResetVerificationRule(x => Verifications.DateTimePicker.SuperiorOrEqual(x, Date_Debut.Value));
            // The end-date rule reads Date_Debut.Value, so the start field is tied to the end
            // field's check through AddTestAssocie.
            Date_Debut.AddTestAssocie(Date_Fin);
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // The condition stores the discount type by its number.
            toAddOrUpdate.Type_Remise = (int)(Type_Remise.Value?.Identifiant ?? 0);

            // An edited condition is updated and a new one is added. The tuple carries the success
            // flag and the condition's identifier.
            var result = IsEditing
                ? await DataAccessService.Current.CPVDataStore.UpdateEntityAsync(toAddOrUpdate)
                : await DataAccessService.Current.CPVDataStore.AddEntityAsync(toAddOrUpdate);

            // Links are written only when the condition itself was saved. They use the identifier
            // returned by the store, so the links of a new condition point to its new identifier.
            if (result.Item1)
            {
                long identifiant = result.Item2;
                // Only the added and removed customers are passed on. Each added one becomes a
                // CPV_Client row built from the condition identifier and the customer identifier;
                // the articles follow with CPV_Article rows.
                await SaveCollectionMappedNNWithoutIdentifier_Entity(Clients_Added, Clients_Removed, DataAccessService.Current.CPV_ClientDataStore, true, identifiant,
                    x => new CPV_Client { CPV = identifiant, Client = x.Identifiant });
                await SaveCollectionMappedNNWithoutIdentifier_Entity(Articles_Added, Articles_Removed, DataAccessService.Current.CPV_ArticleDataStore, true, identifiant,
                    x => new CPV_Article { CPV = identifiant, Article = x.Identifiant });
            }

            // The condition's save result is returned as it is; the link saves do not change it.
            return result;
        }

        /// <summary>
        /// The chats and files listed on the screen are those the data stores return for this
        /// condition.
        /// </summary>
        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(CPV item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfCPVAsync(item);
        }

        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            // A null chat is left alone and the method still returns true. Otherwise the chat is
            // tied to the condition by its identifier.
            if (chat != null)
                chat.CPV = identifier;

            return true;
        }

        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(CPV item)
        {
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfCPVAsync(item);
        }

        /// <summary>
        /// The file is tied to the condition by setting its CPV field to the given identifier.
        /// </summary>
        public override void SetForeignKeyFile_Laps(FILE_LAPS file, long identifier)
        {
            file.CPV = identifier;
        }
    }
}
