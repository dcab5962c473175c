/*
 * Builds and saves a customer budget together with three related sets: covered articles, super
 * budget links and accounting document links. The invoices booked on the budget are only
 * displayed. Articles are plain list items, so changes to them are worked out by comparing the
 * current selection with the list as loaded (Articles_Base). The other two sets are row view
 * models tracked with a selected row and a removed list. The Initialize steps queue four reference
 * lists, find the foreign keys in them, then load the sets and invoices. SaveAsync stores the
 * budget first and saves every set under the identifier it returns only when that succeeds.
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
    /// Edit screen of a customer budget: its period, amount, customer and types, the articles it
    /// covers, the super budgets it shares, and its accounting documents. The invoices booked on it
    /// are shown, not edited. Its rows find this screen through the bypass service.
    /// </summary>
    public class BudgetEditItemViewModel : ObservableEditItemViewModel<Budget>
    {
        /// <summary>
        /// Unlike the credit note screens, this screen declares Identifiant and Libelle itself. The
        /// identifier and label selectors are also passed to the base constructor.
        /// </summary>
        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<string> Libelle { get; set; }
        /// <summary>
        /// The dates are non-nullable, so the constructor always gives them values.
        /// </summary>
        [Reactive] public VerificationField<DateTime> Date_Debut { get; set; }
        [Reactive] public VerificationField<DateTime> Date_Fin { get; set; }
        [Reactive] public VerificationField<string> Commentaire { get; set; }
        [Reactive] public VerificationField<double?> Montant { get; set; }
        [Reactive] public VerificationField<Vue_Client_List> Client { get; set; }
        [Reactive] public VerificationField<Vue_Type_Budget_List> Type_Budget { get; set; }
        [Reactive] public VerificationField<Vue_Type_Paiement_Budget_List> Type_Paiement_Budget { get; set; }

        /// <summary>
        /// The articles currently selected, held as one collection inside a VerificationField.
        /// </summary>
        [Reactive] public VerificationField<ObservableCollection<Vue_Article_List>> Articles { get; set; }
        /// <summary>
        /// The articles linked to the budget when it was loaded. SaveAsync compares the current
        /// selection with this list.
        /// </summary>
        [Reactive] public List<Vue_Article_List> Articles_Base { get; set; }
        /// <summary>
        /// Entries of Articles_Base that are no longer in Articles, found with Contains. Base {A,
        /// B} and current {B, C} give Removed {A}. A null side counts as empty.
        /// </summary>
        public List<Vue_Article_List> Articles_Removed => (Articles_Base ?? new List<Vue_Article_List>()).Where(x => !(Articles?.Value ?? new ObservableCollection<Vue_Article_List>()).Contains(x)).ToList();
        /// <summary>
        /// The mirror of Articles_Removed. With base {A, B} and current {B, C}, Added is {C}. Both
        /// lists are rebuilt on every read.
        /// </summary>
        public List<Vue_Article_List> Articles_Added => (Articles?.Value ?? new ObservableCollection<Vue_Article_List>()).Where(x => !(Articles_Base ?? new List<Vue_Article_List>()).Contains(x)).ToList();

        [Reactive] public BindingList<Super_Budget_BudgetItemViewModel> Super_Budget_Budgets { get; set; } = new BindingList<Super_Budget_BudgetItemViewModel>();
        [Reactive] public Super_Budget_BudgetItemViewModel Super_Budget_Budgets_Selected { get; set; }
        [Reactive] public List<Super_Budget_BudgetItemViewModel> Super_Budget_Budgets_Removed { get; set; } = new List<Super_Budget_BudgetItemViewModel>();

        [Reactive] public BindingList<Budget_Piece_ComptableItemViewModel> Budget_Piece_Comptables { get; set; } = new BindingList<Budget_Piece_ComptableItemViewModel>();
        [Reactive] public Budget_Piece_ComptableItemViewModel Budget_Piece_Comptables_Selected { get; set; }
        [Reactive] public List<Budget_Piece_ComptableItemViewModel> Budget_Piece_Comptables_Removed { get; set; } = new List<Budget_Piece_ComptableItemViewModel>();

        /// <summary>
        /// Customer and supplier invoices of the budget, loaded once in Initialize_2_NNAsync.
        /// SaveAsync does not touch them.
        /// </summary>
        [Reactive] public List<Vue_Facture_Client_List> Factures_Client { get; set; }
        [Reactive] public List<Vue_Facture_Fournisseur_List> Factures_Fournisseur { get; set; }

        [Reactive] public List<Vue_Client_List> List_Client { get; set; }
        [Reactive] public List<Vue_Type_Budget_List> List_Type_Budget { get; set; }
        [Reactive] public List<Vue_Type_Paiement_Budget_List> List_Type_Paiement_Budget { get; set; }
        [Reactive] public List<Vue_Article_List> List_Articles { get; set; }

        /// <summary>
        /// The two tables have remove commands only; this screen defines no add command for them.
        /// </summary>
        public ReactiveCommand<object, Unit> RemoveSuper_Budget_BudgetCommand { get; private set; }
        public ReactiveCommand<object, Unit> RemoveBudget_Piece_ComptableCommand { get; private set; }

        public BudgetEditItemViewModel(Budget item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, ResourceKeys.Budget_Edit_Title_Create, ResourceKeys.Budget_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            // A new budget covers the whole current year by default: 1 January to 31 December of
            // the year the screen is opened.
            Date_Debut = new(new DateTime(DateTime.Today.Year, 1, 1));
            Date_Fin = new(new DateTime(DateTime.Today.Year, 12, 31));
            Commentaire = new();
            Montant = new();
            Client = new();
            Type_Budget = new();
            Type_Paiement_Budget = new();
            // Starts as an empty collection. Initialize_2_NNAsync fills it from Articles_Base.
            Articles = new(new ObservableCollection<Vue_Article_List>());
            // Must be a list before Initialize_2_NNAsync, which appends to it instead of replacing
            // it.
            Articles_Base = new List<Vue_Article_List>();
            EndConstructor();
        }

        public override void SetByPassService()
        {
            ByPassService_WithReturn.Current.Initialize(ByPassService_WithReturn_Keys.BudgetEditItemViewModel, () => this);
            // Registered both under the budget key and under the generic ObservableEditInstance
            // key, and both return this screen.
            ByPassService_WithReturn.Current.Initialize(ByPassService_WithReturn_Keys.ObservableEditInstance, () => this);
        }

        protected override void InitializeMoreCommands()
        {
            base.InitializeMoreCommands();
            // Removal moves the selected row to its removed list. Nothing on the budget is
            // recalculated afterwards.
            RemoveSuper_Budget_BudgetCommand = Command.Create<object>(x => Super_Budget_Budgets.TryToRemove(Super_Budget_Budgets_Selected, Super_Budget_Budgets_Removed), this);
            RemoveBudget_Piece_ComptableCommand = Command.Create<object>(x => Budget_Piece_Comptables.TryToRemove(Budget_Piece_Comptables_Selected, Budget_Piece_Comptables_Removed), this);
        }

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            AddLoadListTask(async () => List_Client = (await DataAccessService.Current.ClientDataStore.GetViewItemsAsync(false)).ToList());
            AddLoadListTask(async () => List_Type_Budget = (await DataAccessService.Current.Type_BudgetDataStore.GetViewItemsAsync(false)).ToList());
            AddLoadListTask(async () => List_Type_Paiement_Budget = (await DataAccessService.Current.Type_Paiement_BudgetDataStore.GetViewItemsAsync(false)).ToList());
            // The article list is needed by Initialize_2_NNAsync, which finds each linked article
            // in it.
            AddLoadListTask(async () => List_Articles = (await DataAccessService.Current.ArticleDataStore.GetViewItemsAsync(false)).ToList());
        }

        public override async Task Initialize_1_FKAsync(Budget item)
        {
            await base.Initialize_1_FKAsync(item);

            // Each lookup gives null when the item or its list is missing.
            Client.Value = List_Client?.FirstOrDefault(x => x.Identifiant == item?.Client);
            Type_Budget.Value = List_Type_Budget?.FirstOrDefault(x => x.Identifiant == item?.Type_Budget);
            Type_Paiement_Budget.Value = List_Type_Paiement_Budget?.FirstOrDefault(x => x.Identifiant == item?.Type_Paiement_Budget);
        }

        /// <summary>
        /// The accounting documents point at the attachments, which the base class loaded just
        /// before this step.
        /// </summary>
        public override async Task Initialize_2_NNAsync(Budget item)
        {
            await base.Initialize_2_NNAsync(item);

            (await DataAccessService.Current.Budget_ArticleDataStore.GetItemsLeftAsync(item?.Identifiant ?? 0)).ToList()
                .ForEach(x => Articles_Base.Add(List_Articles.FirstOrDefault(y => y.Identifiant == x.Article)));
            // Articles starts with the loaded entries. The user's changes to it are what
            // Articles_Added and Articles_Removed later measure against Articles_Base.
            Articles.Value = Articles_Base.AsObservableCollection();

            // With no item the budget identifier is 0. A null result gives an empty table.
            Super_Budget_Budgets = ((await DataAccessService.Current.Super_Budget_BudgetDataStore.GetItemsOfBudgetAsync(item?.Identifiant ?? 0)) ?? new List<Vue_Super_Budget_Budget_List>())
                .Select(x => new Super_Budget_BudgetItemViewModel(x)).AsBindingList();
            // Each accounting document row is handed this screen.
            Budget_Piece_Comptables = ((await DataAccessService.Current.Budget_Piece_ComptableDataStore.GetItemsOfBudgetAsync(item?.Identifiant ?? 0)) ?? new List<Vue_Budget_Piece_Comptable_List>())
                .Select(x => new Budget_Piece_ComptableItemViewModel(x, this)).AsBindingList();

            // A null result from either invoice call gives an empty list.
            Factures_Client = ((await DataAccessService.Current.BudgetDataStore.GetFacture_ClientsAsync(item)) ?? new List<Vue_Facture_Client_List>()).ToList();
            Factures_Fournisseur = ((await DataAccessService.Current.BudgetDataStore.GetFacture_FournisseursAsync(item)) ?? new List<Vue_Facture_Fournisseur_List>()).ToList();
        }

        public override async Task Initialize_5_VerificationRules(Budget item)
        {
            await base.Initialize_5_VerificationRules(item);

            // The label must be non-empty, not only whitespace, and at most 255 characters long.
            Libelle.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
            Client.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            Type_Budget.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            Type_Paiement_Budget.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            // The rule reads Date_Debut.Value when it runs. An end date earlier than the start
            // fails, and an equal one passes.
            Date_Fin.ResetVerificationRule(x => Verifications.DateTimePicker.SuperiorOrEqual(x, Date_Debut.Value));
            // Ties Date_Fin to Date_Debut's field, so the end date's check also concerns the
            // start.
            Date_Debut.AddTestAssocie(Date_Fin);
        }

        /// <summary>
        /// Unlike the credit note screens, this save does not call SaveBaseAsync. The foreign keys
        /// below are the only values set here, and a missing choice is stored as 0.
        /// </summary>
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            toAddOrUpdate.Client = Client.Value?.Identifiant ?? 0;
            toAddOrUpdate.Type_Budget = Type_Budget.Value?.Identifiant ?? 0;
            toAddOrUpdate.Type_Paiement_Budget = Type_Paiement_Budget.Value?.Identifiant ?? 0;

            // IsEditing chooses update or add. Item2 is used as the budget's identifier for every
            // set below.
            var result = IsEditing
                ? await DataAccessService.Current.BudgetDataStore.UpdateEntityAsync(toAddOrUpdate)
                : await DataAccessService.Current.BudgetDataStore.AddEntityAsync(toAddOrUpdate);

            if (result.Item1)
            {
                long identifiant = result.Item2;
                // Only the difference is written: each added article becomes a new Budget_Article
                // tying it to the budget, and the removed articles are passed alongside.
                await SaveCollectionMappedNNWithoutIdentifier_Entity(Articles_Added, Articles_Removed, DataAccessService.Current.Budget_ArticleDataStore, true, identifiant,
                    x => new Budget_Article { Budget = identifiant, Article = x.Identifiant });
                // Rows with Identifiant 0 are new and the others already exist. Removed rows are
                // deleted only if they had been stored. Each row gets its Budget set to the saved
                // identifier.
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Super_Budget_BudgetItemViewModel, Super_Budget_Budget, Vue_Super_Budget_Budget_List>(
                    Super_Budget_Budgets.Where(x => x.Identifiant == 0), Super_Budget_Budgets.Where(x => x.Identifiant != 0), Super_Budget_Budgets_Removed.Where(x => x.Identifiant != 0),
                    DataAccessService.Current.Super_Budget_BudgetDataStore, x => x.Budget = identifiant);
                // Accounting document rows are saved with the same three-way split and the same
                // Budget assignment.
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Budget_Piece_ComptableItemViewModel, Budget_Piece_Comptable, Vue_Budget_Piece_Comptable_List>(
                    Budget_Piece_Comptables.Where(x => x.Identifiant == 0), Budget_Piece_Comptables.Where(x => x.Identifiant != 0), Budget_Piece_Comptables_Removed.Where(x => x.Identifiant != 0),
                    DataAccessService.Current.Budget_Piece_ComptableDataStore, x => x.Budget = identifiant);
            }

            // The budget's own add or update result; saving the sets does not change it.
            return result;
        }

        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Budget item)
        {
            // The budget's chats come from the chat data store, filtered by this budget.
            return await DataAccessService.Current.CHATDataStore.GetChatsOfBudgetAsync(item);
        }

        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            // A null chat is skipped, and the method returns true either way.
            if (chat != null)
                chat.Budget = identifier;

            return true;
        }

        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(Budget item)
        {
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfBudgetAsync(item);
        }

        public override void SetForeignKeyFile_Laps(FILE_LAPS file, long identifier)
        {
            // Sets the file's Budget foreign key to the given identifier.
            file.Budget = identifier;
        }
    }
}
