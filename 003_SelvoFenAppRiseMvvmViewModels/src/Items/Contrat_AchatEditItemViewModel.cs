/*
 * Edits a purchase contract on top of BaseContratEditItemViewModel, which receives the
 * detail-contract title keys. Supplier, incoterm and customer lists are loaded, the stored keys
 * are matched against them, and the lines are built with the contract's stored supplier. Here the
 * lines sit inside a VerificationField that wraps a BindingList. Saving runs SaveBaseAsync, writes
 * the three chosen keys and stores the contract. On success it then runs AfterSaveItemAsync and
 * saves the lines with the contract's identifier.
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
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Edit screen of a purchase contract: the supplier, incoterm and its options, the customer it
    /// may be reserved for, and its lines. The lines read the supplier, the contract start and the
    /// lists kept for them from this screen.
    /// </summary>
    public partial class Contrat_AchatEditItemViewModel : BaseContratEditItemViewModel<Contrat_Achat>
    {
        #region Properties
        [Reactive] public VerificationField<Vue_Fournisseur_List> Fournisseur { get; set; }
        [Reactive] public VerificationField<Vue_Incoterm_List> Incoterm { get; set; }
        [Reactive] public VerificationField<string> Libelle_Fournisseur { get; set; }
        [Reactive] public VerificationField<string> Incoterm_Ville { get; set; }
        [Reactive] public VerificationField<bool?> Incoterm_Droit_Douane { get; set; }
        [Reactive] public VerificationField<bool?> Incoterm_Fret_Maritime { get; set; }
        [Reactive] public VerificationField<bool?> Incoterm_Transport { get; set; }
        [Reactive] public VerificationField<bool?> Incoterm_Assurance { get; set; }
        [Reactive] public VerificationField<Vue_Client_List> Client { get; set; }
        [Reactive] public VerificationField<bool> Reservation_Stock_Auto { get; set; }
        [Reactive] public VerificationField<bool> Forfait_Transport { get; set; }

        /// <summary>
        /// The lines are reached through Value. The constructor sets it to an empty BindingList, so
        /// the add and remove commands have a list before Initialize_2_NNAsync replaces it.
        /// </summary>
        [Reactive] public VerificationField<BindingList<Detail_Contrat_AchatItemViewModel>> Detail_Contrat_Achats { get; set; }
        [Reactive] public Detail_Contrat_AchatItemViewModel Detail_Contrat_Achats_Selected { get; set; }
        /// <summary>
        /// Lines taken off the screen. SaveAsync passes those with a nonzero Identifiant as the
        /// removed set.
        /// </summary>
        [Reactive] public List<Detail_Contrat_AchatItemViewModel> Detail_Contrat_Achats_Removed { get; set; } = new List<Detail_Contrat_AchatItemViewModel>();

        [Reactive] public List<Vue_Fournisseur_List> List_Fournisseur { get; set; }
        [Reactive] public List<Vue_Incoterm_List> List_Incoterm { get; set; }
        [Reactive] public List<Vue_Client_List> List_Client { get; set; }

        public ReactiveCommand<object, Unit> AddDetail_Contrat_AchatCommand { get; private set; }
        public ReactiveCommand<object, Unit> RemoveDetail_Contrat_AchatCommand { get; private set; }
        #endregion

        public Contrat_AchatEditItemViewModel(Contrat_Achat item = null, string identifierFromAnotherModule = null)
            : base(item, ResourceKeys.Detail_Contrat_Edit_Title_Create, ResourceKeys.Detail_Contrat_Edit_Title_Update, identifierFromAnotherModule)
        {
            Fournisseur = new();
            Incoterm = new();
            Libelle_Fournisseur = new();
            Incoterm_Ville = new();
            Incoterm_Droit_Douane = new();
            Incoterm_Fret_Maritime = new();
            Incoterm_Transport = new();
            Incoterm_Assurance = new();
            Client = new();
            Reservation_Stock_Auto = new();
            Forfait_Transport = new();
            Detail_Contrat_Achats = new(new BindingList<Detail_Contrat_AchatItemViewModel>());
            EndConstructor();
        }

        #region Commands
        protected override void InitializeMoreCommands()
        {
            base.InitializeMoreCommands();
            // A new line is given the supplier chosen at that moment, or null when no supplier is
            // chosen.
            AddDetail_Contrat_AchatCommand = Command.Create<object>(x => Detail_Contrat_Achats.Value.Add(new Detail_Contrat_AchatItemViewModel(null, Fournisseur?.Value?.Identifiant)), this);
            // Detail_Contrat_Achats.Value is read when the command runs, so removal acts on the
            // list loaded in Initialize_2_NNAsync.
            RemoveDetail_Contrat_AchatCommand = Command.Create<object>(x => Detail_Contrat_Achats.Value.TryToRemove(Detail_Contrat_Achats_Selected, Detail_Contrat_Achats_Removed), this);
        }
        #endregion

        #region Initialize
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // Each list load is queued as its own task through AddLoadListTask;
            // Initialize_1_FKAsync resolves the stored keys against these lists.
            AddLoadListTask(async () => List_Fournisseur = (await DataAccessService.Current.FournisseurDataStore.GetViewItemsAsync(false)).ToList());
            AddLoadListTask(async () => List_Incoterm = (await DataAccessService.Current.IncotermDataStore.GetViewItemsAsync(false)).ToList());
            AddLoadListTask(async () => List_Client = (await DataAccessService.Current.ClientDataStore.GetViewItemsAsync(false)).ToList());
        }

        public override async Task Initialize_1_FKAsync(Contrat_Achat item)
        {
            await base.Initialize_1_FKAsync(item);

            // A key with no match in its list, or a new contract, leaves the choice empty.
            Fournisseur.Value = List_Fournisseur?.FirstOrDefault(x => x.Identifiant == item?.Fournisseur);
            Incoterm.Value = List_Incoterm?.FirstOrDefault(x => x.Identifiant == item?.Incoterm);
            Client.Value = List_Client?.FirstOrDefault(x => x.Identifiant == item?.Client);
        }

        public override async Task Initialize_2_NNAsync(Contrat_Achat item)
        {
            await base.Initialize_2_NNAsync(item);

            // Lines are built with the stored item's supplier key, not the current choice. A null
            // result from the store gives no lines.
            Detail_Contrat_Achats.Value = ((await DataAccessService.Current.Contrat_AchatDataStore.GetDetails_Contrat_AchatAsync(item)) ?? new List<Vue_Detail_Contrat_Achat_List>())
                .Select(x => new Detail_Contrat_AchatItemViewModel(x, item?.Fournisseur)).AsBindingList();
        }

        public override async Task Initialize_5_VerificationRules(Contrat_Achat item)
        {
            await base.Initialize_5_VerificationRules(item);

            // Only the supplier is required on this screen.
            Fournisseur.ResetVerificationRule(x => Verifications.Object.NotNull(x));
        }
        #endregion

        #region Save
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // SaveBaseAsync is awaited before this screen's keys are copied and before the
            // contract is stored.
            await SaveBaseAsync();
            // Each choice holds a list row, so only its Identifiant is written; an empty choice
            // writes null.
            toAddOrUpdate.Fournisseur = Fournisseur.Value?.Identifiant;
            toAddOrUpdate.Incoterm = Incoterm.Value?.Identifiant;
            toAddOrUpdate.Client = Client.Value?.Identifiant;

            var result = IsEditing
                ? await DataAccessService.Current.Contrat_AchatDataStore.UpdateEntityAsync(toAddOrUpdate)
                : await DataAccessService.Current.Contrat_AchatDataStore.AddEntityAsync(toAddOrUpdate);

            if (result.Item1)
            {
                // The new-line filter below works as follows: a line with Identifiant 0 and
                // Article null gives (null ?? 0) = 0 and is skipped, while a stored line is passed
                // on whatever its article. Each saved line gets Contrat_Achat set to this
                // identifier.
                long identifiant = result.Item2;
                // AfterSaveItemAsync runs with the stored identifier before the lines are saved.
                await AfterSaveItemAsync(identifiant);
                // Lines without an article are not saved.
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Detail_Contrat_AchatItemViewModel, Detail_Contrat_Achat, Vue_Detail_Contrat_Achat_List>(
                    Detail_Contrat_Achats.Value.Where(x => x.Identifiant == 0 && (x.Article ?? 0) != 0), Detail_Contrat_Achats.Value.Where(x => x.Identifiant != 0), Detail_Contrat_Achats_Removed.Where(x => x.Identifiant != 0),
                    DataAccessService.Current.Detail_Contrat_AchatDataStore, x => x.Contrat_Achat = identifiant);
            }

            // The contract's result is returned as it came from the store; the line save does not
            // alter it.
            return result;
        }
        #endregion
    }
}
