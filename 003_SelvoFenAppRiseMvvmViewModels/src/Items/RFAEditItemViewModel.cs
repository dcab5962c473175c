/*
 * Loads, edits and saves one year-end rebate together with its customer, article and rebate-range
 * links, its accounting document rows, its progressive steps and its objectives. The constructor
 * creates the fields with a default period, InitializeMoreCommands wires the row commands, and
 * Initialize_0_LoadListsAsync queues the pick lists that Initialize_2_NNAsync matches stored links
 * against. Pick-list links are compared through _Base lists, and rows removed by the commands are
 * collected in _Removed lists. SaveAsync stores the rebate first and writes every link and row
 * change only when that succeeds, under the identifier it returns.
 */
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using SelvoFen.Strings.Enums;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Edit screen of a year-end rebate (RFA): its period and options, the customers, articles and
    /// rebate ranges it applies to, and its progressive steps and objectives. The links are saved
    /// after the rebate itself, each carrying its identifier.
    /// </summary>
    public class RFAEditItemViewModel : ObservableEditItemViewModel<RFA>
    {
        #region Properties
        [Reactive] public VerificationField<long> Identifiant { get; set; }

        /// <summary>
        /// Set by an initializer, which C# runs before the base constructor, so the list exists
        /// from the start. Initialize_2_NNAsync replaces it with the stored rows.
        /// </summary>
        [Reactive] public BindingList<Budget_Piece_ComptableItemViewModel> Budget_Piece_Comptables { get; set; } = new BindingList<Budget_Piece_ComptableItemViewModel>();
        [Reactive] public Budget_Piece_ComptableItemViewModel Budget_Piece_Comptables_Selected { get; set; }
        /// <summary>
        /// Filled by RemoveBudget_Piece_ComptableCommand. SaveAsync reads only the rows in it that
        /// have a non-zero Identifiant.
        /// </summary>
        [Reactive] public List<Budget_Piece_ComptableItemViewModel> Budget_Piece_Comptables_Removed { get; set; } = new List<Budget_Piece_ComptableItemViewModel>();
        public ReactiveCommand<object, Unit> RemoveBudget_Piece_ComptableCommand { get; private set; }
        [Reactive] public VerificationField<string> Libelle { get; set; }
        [Reactive] public VerificationField<string> Commentaire { get; set; }
        [Reactive] public VerificationField<DateTime> Date_Debut { get; set; }
        [Reactive] public VerificationField<DateTime> Date_Fin { get; set; }
        [Reactive] public VerificationField<bool> RFA_COOP { get; set; }
        [Reactive] public VerificationField<bool> Clos { get; set; }
        /// <summary>
        /// PolComEditItemViewModel forces this to true in its Initialize_4 step.
        /// </summary>
        [Reactive] public VerificationField<bool> PolCom { get; set; }
        [Reactive] public VerificationField<bool> Facture_Avoir { get; set; }
        [Reactive] public VerificationField<bool> Transport_Exclu { get; set; }

        [Reactive] public VerificationField<ObservableCollection<Vue_Client_List>> Clients { get; set; }
        [Reactive] public List<Vue_Client_List> Clients_Base { get; set; }
        /// <summary>
        /// The loaded customers that are no longer selected. Example: loaded {A, B} and selected
        /// {B, C} give Removed {A} and Added {C}. A null side counts as empty, and Contains uses
        /// the type's equality.
        /// </summary>
        public List<Vue_Client_List> Clients_Removed => (Clients_Base ?? new List<Vue_Client_List>()).Where(x => !(Clients?.Value ?? new ObservableCollection<Vue_Client_List>()).Contains(x)).ToList();
        public List<Vue_Client_List> Clients_Added => (Clients?.Value ?? new ObservableCollection<Vue_Client_List>()).Where(x => !(Clients_Base ?? new List<Vue_Client_List>()).Contains(x)).ToList();
        [Reactive] public List<Vue_Client_List> List_Clients { get; set; }

        [Reactive] public VerificationField<ObservableCollection<Vue_Article_List>> Articles { get; set; }
        [Reactive] public List<Vue_Article_List> Articles_Base { get; set; }
        /// <summary>
        /// The same comparison for articles, with the same rules for null sides.
        /// </summary>
        public List<Vue_Article_List> Articles_Removed => (Articles_Base ?? new List<Vue_Article_List>()).Where(x => !(Articles?.Value ?? new ObservableCollection<Vue_Article_List>()).Contains(x)).ToList();
        public List<Vue_Article_List> Articles_Added => (Articles?.Value ?? new ObservableCollection<Vue_Article_List>()).Where(x => !(Articles_Base ?? new List<Vue_Article_List>()).Contains(x)).ToList();
        [Reactive] public List<Vue_Article_List> List_Articles { get; set; }

        [Reactive] public VerificationField<ObservableCollection<Vue_Gamme_Ristourne_List>> Gamme_Ristournes { get; set; }
        [Reactive] public List<Vue_Gamme_Ristourne_List> Gamme_Ristournes_Base { get; set; }
        /// <summary>
        /// The same comparison for rebate ranges.
        /// </summary>
        public List<Vue_Gamme_Ristourne_List> Gamme_Ristournes_Removed => (Gamme_Ristournes_Base ?? new List<Vue_Gamme_Ristourne_List>()).Where(x => !(Gamme_Ristournes?.Value ?? new ObservableCollection<Vue_Gamme_Ristourne_List>()).Contains(x)).ToList();
        public List<Vue_Gamme_Ristourne_List> Gamme_Ristournes_Added => (Gamme_Ristournes?.Value ?? new ObservableCollection<Vue_Gamme_Ristourne_List>()).Where(x => !(Gamme_Ristournes_Base ?? new List<Vue_Gamme_Ristourne_List>()).Contains(x)).ToList();
        [Reactive] public List<Vue_Gamme_Ristourne_List> List_Gamme_Ristournes { get; set; }

        /// <summary>
        /// The steps edited in a grid. New rows come from AddRFA_ProgressiveCommand, and removed
        /// rows are kept in RFA_Progressives_Removed for SaveAsync.
        /// </summary>
        [Reactive] public BindingList<RFA_ProgressiveItemViewModel> RFA_Progressives { get; set; } = new BindingList<RFA_ProgressiveItemViewModel>();
        [Reactive] public RFA_ProgressiveItemViewModel RFA_Progressives_Selected { get; set; }
        [Reactive] public List<RFA_ProgressiveItemViewModel> RFA_Progressives_Removed { get; set; } = new List<RFA_ProgressiveItemViewModel>();

        /// <summary>
        /// The objectives, handled the same way as the steps through their own add and remove
        /// commands and removed list.
        /// </summary>
        [Reactive] public BindingList<RFA_ObjectifItemViewModel> RFA_Objectifs { get; set; } = new BindingList<RFA_ObjectifItemViewModel>();
        [Reactive] public RFA_ObjectifItemViewModel RFA_Objectifs_Selected { get; set; }
        [Reactive] public List<RFA_ObjectifItemViewModel> RFA_Objectifs_Removed { get; set; } = new List<RFA_ObjectifItemViewModel>();
        #endregion

        #region Constructors
        /// <summary>
        /// The plain rebate screen: it passes the rebate titles to the protected constructor and
        /// then ends construction itself.
        /// </summary>
        public RFAEditItemViewModel(RFA item = null, string identifierFromAnotherModule = null)
            : this(item, ResourceKeys.RFA_Edit_Title_Create, ResourceKeys.RFA_Edit_Title_Update, identifierFromAnotherModule)
        {
            // Runs here, after the protected constructor has created every field, so it sees all
            // of them.
            EndConstructor();
        }

        /// <summary>
        /// For the screens built on this one (commercial policies); the caller ends the
        /// construction.
        /// </summary>
        protected RFAEditItemViewModel(RFA item, ResourceKeys titleCreate, ResourceKeys titleUpdate, string identifierFromAnotherModule)
            : base(item, x => x?.Identifiant, titleCreate, titleUpdate, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            Commentaire = new();
            // The default period is the whole current calendar year, from 1 January to 31
            // December.
            Date_Debut = new(new DateTime(DateTime.Today.Year, 1, 1));
            Date_Fin = new(new DateTime(DateTime.Today.Year, 12, 31));
            RFA_COOP = new();
            Clos = new();
            PolCom = new();
            Facture_Avoir = new();
            Transport_Exclu = new();
            Clients = new(new ObservableCollection<Vue_Client_List>());
            Clients_Base = new List<Vue_Client_List>();
            Articles = new(new ObservableCollection<Vue_Article_List>());
            Articles_Base = new List<Vue_Article_List>();
            Gamme_Ristournes = new(new ObservableCollection<Vue_Gamme_Ristourne_List>());
            Gamme_Ristournes_Base = new List<Vue_Gamme_Ristourne_List>();
        }
        #endregion

        #region Commands
        public ReactiveCommand<object, Unit> AddRFA_ProgressiveCommand { get; private set; }
        public ReactiveCommand<object, Unit> RemoveRFA_ProgressiveCommand { get; private set; }
        public ReactiveCommand<object, Unit> AddRFA_ObjectifCommand { get; private set; }
        public ReactiveCommand<object, Unit> RemoveRFA_ObjectifCommand { get; private set; }

        protected override void InitializeMoreCommands()
        {
            base.InitializeMoreCommands();
            // There is no add command for these rows. Each remove command hands TryToRemove the
            // selected row and the removed list that SaveAsync reads back.
            RemoveBudget_Piece_ComptableCommand = Command.Create<object>(x => Budget_Piece_Comptables.TryToRemove(Budget_Piece_Comptables_Selected, Budget_Piece_Comptables_Removed), this);
            // A new step or objective is a blank item view model appended to its grid. It reaches
            // the store only when SaveAsync runs.
            AddRFA_ProgressiveCommand = Command.Create<object>(x => RFA_Progressives.Add(new RFA_ProgressiveItemViewModel()), this);
            RemoveRFA_ProgressiveCommand = Command.Create<object>(x => RFA_Progressives.TryToRemove(RFA_Progressives_Selected, RFA_Progressives_Removed), this);
            AddRFA_ObjectifCommand = Command.Create<object>(x => RFA_Objectifs.Add(new RFA_ObjectifItemViewModel()), this);
            RemoveRFA_ObjectifCommand = Command.Create<object>(x => RFA_Objectifs.TryToRemove(RFA_Objectifs_Selected, RFA_Objectifs_Removed), this);
        }
        #endregion

        #region Initialize
        /// <summary>
        /// The accounting document rows find this screen through the bypass service.
        /// </summary>
        public override void SetByPassService()
        {
            // The registered lambda returns this instance, so a reader of this key gets this
            // screen object.
            ByPassService_WithReturn.Current.Initialize(ByPassService_WithReturn_Keys.ObservableEditInstance, () => this);
        }

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // Each load is queued through AddLoadListTask. Initialize_2_NNAsync looks links up in
            // these lists without a null check, so they must be filled first.
            AddLoadListTask(async () => List_Clients = (await DataAccessService.Current.ClientDataStore.GetViewItemsAsync(false)).ToList());
            AddLoadListTask(async () => List_Articles = (await DataAccessService.Current.ArticleDataStore.GetViewItemsAsync(false)).ToList());
            AddLoadListTask(async () => List_Gamme_Ristournes = (await DataAccessService.Current.Gamme_RistourneDataStore.GetViewItemsAsync(false)).ToList());
        }

        /// <summary>
        /// The loaded links are matched against the pick lists by identifier, so the selections
        /// hold the same instances the user picks from and the added/removed sets compare by
        /// reference.
        /// </summary>
        public override async Task Initialize_2_NNAsync(RFA item)
        {
            await base.Initialize_2_NNAsync(item);

            // Each stored accounting row is wrapped together with a reference to this screen. A
            // null result gives an empty list.
            Budget_Piece_Comptables = ((await DataAccessService.Current.Budget_Piece_ComptableDataStore.GetItemsOfRFAsAsync(item?.Identifiant ?? 0)) ?? new List<Vue_Budget_Piece_Comptable_List>())
                .Select(x => new Budget_Piece_ComptableItemViewModel(x, this)).AsBindingList();

            (await DataAccessService.Current.RFA_ClientDataStore.GetItemsLeftAsync(item?.Identifiant ?? 0)).ToList()
                .ForEach(x => Clients_Base.Add(List_Clients.FirstOrDefault(y => y.Identifiant == x.Client)));
            // Each _Base list is appended to rather than replaced, building on the empty list the
            // constructor made, and the selection is then built from it. Articles and rebate
            // ranges below follow the same pattern.
            Clients.Value = Clients_Base.AsObservableCollection();

            (await DataAccessService.Current.RFA_ArticleDataStore.GetItemsLeftAsync(item?.Identifiant ?? 0)).ToList()
                .ForEach(x => Articles_Base.Add(List_Articles.FirstOrDefault(y => y.Identifiant == x.Article)));
            Articles.Value = Articles_Base.AsObservableCollection();

            (await DataAccessService.Current.RFA_Gamme_RistourneDataStore.GetItemsLeftAsync(item?.Identifiant ?? 0)).ToList()
                .ForEach(x => Gamme_Ristournes_Base.Add(List_Gamme_Ristournes.FirstOrDefault(y => y.Identifiant == x.Gamme_Ristourne)));
            Gamme_Ristournes.Value = Gamme_Ristournes_Base.AsObservableCollection();

            // Steps and objectives are read through the rebate's own store, and a null result
            // counts as none.
            RFA_Progressives = ((await DataAccessService.Current.RFADataStore.GetRFA_ProgressivesAsync(item)) ?? new List<Vue_RFA_Progressive_List>())
                .Select(x => new RFA_ProgressiveItemViewModel(x)).AsBindingList();
            RFA_Objectifs = ((await DataAccessService.Current.RFADataStore.GetRFA_ObjectifsAsync(item)) ?? new List<Vue_RFA_Objectif_List>())
                .Select(x => new RFA_ObjectifItemViewModel(x)).AsBindingList();
        }

        public override async Task Initialize_5_VerificationRules(RFA item)
        {
            await base.Initialize_5_VerificationRules(item);

            // The label must be neither empty nor only whitespace, and it is capped at 255.
            Libelle.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
            // The rule reads Date_Debut.Value each time it runs, so it checks the end date against
            // the start date as it is at that moment, not as it was at set-up.
            Date_Fin.ResetVerificationRule(x => Verifications.DateTimePicker.SuperiorOrEqual(x, Date_Debut.Value));
            // Registers Date_Fin as the associated test of Date_Debut, because the end-date rule
            // depends on the start date.
            Date_Debut.AddTestAssocie(Date_Fin);
        }
        #endregion

        #region Save
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // IsEditing chooses update or insert. Item1 is the success flag and Item2 the
            // identifier that every link and row below carries.
            var result = IsEditing
                ? await DataAccessService.Current.RFADataStore.UpdateEntityAsync(toAddOrUpdate)
                : await DataAccessService.Current.RFADataStore.AddEntityAsync(toAddOrUpdate);

            // On a failed save nothing below runs, and the failed result is returned as it is.
            if (result.Item1)
            {
                long identifiant = result.Item2;
                // Rows are split by Identifiant: 0 means new and non-zero means stored. Example:
                // rows 0 and 12, with removed rows 0 and 7, pass the 0-row as new, 12 as existing
                // and 7 as removed. The removed 0-row was never stored, so it is dropped. The last
                // lambda sets each row's RFA to the saved identifier.
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Budget_Piece_ComptableItemViewModel, Budget_Piece_Comptable, Vue_Budget_Piece_Comptable_List>(
                    Budget_Piece_Comptables.Where(x => x.Identifiant == 0), Budget_Piece_Comptables.Where(x => x.Identifiant != 0), Budget_Piece_Comptables_Removed.Where(x => x.Identifiant != 0),
                    DataAccessService.Current.Budget_Piece_ComptableDataStore, x => x.RFA = identifiant);

                // Customers, articles and rebate ranges are plain link rows, each built from the
                // saved identifier and the picked row's identifier.
                await SaveCollectionMappedNNWithoutIdentifier_Entity(Clients_Added, Clients_Removed, DataAccessService.Current.RFA_ClientDataStore, true, identifiant,
                    x => new RFA_Client { RFA = identifiant, Client = x.Identifiant });
                await SaveCollectionMappedNNWithoutIdentifier_Entity(Articles_Added, Articles_Removed, DataAccessService.Current.RFA_ArticleDataStore, true, identifiant,
                    x => new RFA_Article { RFA = identifiant, Article = x.Identifiant });
                await SaveCollectionMappedNNWithoutIdentifier_Entity(Gamme_Ristournes_Added, Gamme_Ristournes_Removed, DataAccessService.Current.RFA_Gamme_RistourneDataStore, true, identifiant,
                    x => new RFA_Gamme_Ristourne { RFA = identifiant, Gamme_Ristourne = x.Identifiant });

                // New steps have identifier 0; removed ones are deleted only if they were stored.
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel<RFA_ProgressiveItemViewModel, RFA_Progressive, Vue_RFA_Progressive_List>(
                    RFA_Progressives.Where(x => x.Identifiant == 0), RFA_Progressives.Where(x => x.Identifiant != 0), RFA_Progressives_Removed.Where(x => x.Identifiant != 0),
                    DataAccessService.Current.RFA_ProgressiveDataStore, x => x.RFA = identifiant);
                // Objectives use the same split as the steps.
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel<RFA_ObjectifItemViewModel, RFA_Objectif, Vue_RFA_Objectif_List>(
                    RFA_Objectifs.Where(x => x.Identifiant == 0), RFA_Objectifs.Where(x => x.Identifiant != 0), RFA_Objectifs_Removed.Where(x => x.Identifiant != 0),
                    DataAccessService.Current.RFA_ObjectifDataStore, x => x.RFA = identifiant);
            }

            return result;
        }
        #endregion

        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(RFA item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfRFAAsync(item);
        }

        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            // A null chat is skipped, but true is returned in both cases.
            if (chat != null)
                chat.RFA = identifier;

            return true;
        }

        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(RFA item)
        {
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfRFAAsync(item);
        }

        public override void SetForeignKeyFile_Laps(FILE_LAPS file, long identifier)
        {
            // Unlike SetForeignKeyChat there is no null check here, so file must not be null.
            file.RFA = identifier;
        }
    }
}
