/*
 * Edits one provider visit, from loading to saving. Loading runs in steps: the pick lists are
 * loaded, then the foreign keys are matched against those lists, then the visit's accounting
 * document rows are built, and then the verification rules are set. SaveAsync writes the chosen
 * foreign keys into the edited entity and adds or updates it. When that succeeds, it uses the new
 * identifier to save the added, kept and removed accounting document rows. Chats and attachments
 * are linked to the visit through the two foreign-key overrides at the end.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings.Enums;
using ReactiveUI.Fody.Helpers;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.Extensions;
using ReactiveUI;
using System.ComponentModel;
using System.Reactive;
using SelvoFen.App.Rise.Mvvm.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Edit screen of a service provider's visit: the provider, the contract and equipment it is
    /// about, its date, reason and comment, and whether it is closed.
    /// </summary>
    public class Visite_PrestataireEditItemViewModel : ObservableEditItemViewModel<Visite_Prestataire>
    {
        [Reactive] public VerificationField<long> Identifiant { get; set; }

        [Reactive] public BindingList<Budget_Piece_ComptableItemViewModel> Budget_Piece_Comptables { get; set; } = new BindingList<Budget_Piece_ComptableItemViewModel>();
        [Reactive] public Budget_Piece_ComptableItemViewModel Budget_Piece_Comptables_Selected { get; set; }
        /// <summary>
        /// Rows taken out of Budget_Piece_Comptables land here, so that SaveAsync can still hand
        /// the ones that already had an identifier to the data store for removal.
        /// </summary>
        [Reactive] public List<Budget_Piece_ComptableItemViewModel> Budget_Piece_Comptables_Removed { get; set; } = new List<Budget_Piece_ComptableItemViewModel>();
        public ReactiveCommand<object, Unit> RemoveBudget_Piece_ComptableCommand { get; private set; }
        [Reactive] public VerificationField<string> Motif { get; set; }
        [Reactive] public VerificationField<Vue_Contrat_Prestataire_List> Contrat_Prestataire { get; set; }
        [Reactive] public VerificationField<Vue_Prestataire_List> Prestataire { get; set; }
        [Reactive] public VerificationField<Vue_Materiel_Entreprise_List> Materiel_Entreprise { get; set; }
        [Reactive] public VerificationField<bool?> Type_Visite { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Visite { get; set; }
        [Reactive] public VerificationField<string> Commentaire { get; set; }
        [Reactive] public VerificationField<bool> Clos { get; set; }

        [Reactive] public List<Vue_Contrat_Prestataire_List> List_Contrat_Prestataire { get; set; }
        [Reactive] public List<Vue_Prestataire_List> List_Prestataire { get; set; }
        [Reactive] public List<Vue_Materiel_Entreprise_List> List_Materiel_Entreprise { get; set; }

        public Visite_PrestataireEditItemViewModel(Visite_Prestataire item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, ResourceKeys.Visite_Prestataire_Edit_Title_Create, ResourceKeys.Visite_Prestataire_Edit_Title_Update, x => x?.Motif, identifierFromAnotherModule)
        {
            // Each field gets a fresh VerificationField before EndConstructor, so later steps can
            // set Value and rules on it without a null check.
            Identifiant = new();
            Motif = new();
            Contrat_Prestataire = new();
            Prestataire = new();
            Materiel_Entreprise = new();
            Type_Visite = new();
            // A new visit starts with today's date already filled in, which also satisfies the
            // date rule set in Initialize_5_VerificationRules.
            Date_Visite = new(DateTime.Today);
            Commentaire = new();
            Clos = new();
            EndConstructor();
        }

        /// <summary>
        /// The accounting document rows find this screen through the bypass service.
        /// </summary>
        public override void SetByPassService()
        {
            ByPassService_WithReturn.Current.Initialize(ByPassService_WithReturn_Keys.ObservableEditInstance, () => this);
        }

        protected override void InitializeMoreCommands()
        {
            base.InitializeMoreCommands();
            // The command ignores its parameter and acts on the current selection; the removed row
            // is kept in Budget_Piece_Comptables_Removed rather than discarded.
            RemoveBudget_Piece_ComptableCommand = Command.Create<object>(x => Budget_Piece_Comptables.TryToRemove(Budget_Piece_Comptables_Selected, Budget_Piece_Comptables_Removed), this);
        }

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // The three loads are registered with AddLoadListTask rather than awaited here; each
            // one fills its own list, which Initialize_1_FKAsync later searches.
            AddLoadListTask(async () => List_Contrat_Prestataire = (await DataAccessService.Current.Contrat_PrestataireDataStore.GetViewItemsAsync(false)).ToList());
            AddLoadListTask(async () => List_Prestataire = (await DataAccessService.Current.PrestataireDataStore.GetViewItemsAsync(false)).ToList());
            AddLoadListTask(async () => List_Materiel_Entreprise = (await DataAccessService.Current.Materiel_EntrepriseDataStore.GetViewItemsAsync(false)).ToList());
        }

        public override async Task Initialize_1_FKAsync(Visite_Prestataire item)
        {
            await base.Initialize_1_FKAsync(item);

            // Stored keys are matched to list entries by Identifiant. For example, a
            // Contrat_Prestataire of 7 selects the entry whose Identifiant is 7. With no match, a
            // null item or a list not yet loaded, the field is left null.
            Contrat_Prestataire.Value = List_Contrat_Prestataire?.FirstOrDefault(x => x.Identifiant == item?.Contrat_Prestataire);
            Prestataire.Value = List_Prestataire?.FirstOrDefault(x => x.Identifiant == item?.Prestataire);
            Materiel_Entreprise.Value = List_Materiel_Entreprise?.FirstOrDefault(x => x.Identifiant == item?.Materiel_Entreprise);
        }

        /// <summary>
        /// The accounting documents point at the attachments, which the base class loaded just
        /// before this step.
        /// </summary>
        public override async Task Initialize_2_NNAsync(Visite_Prestataire item)
        {
            await base.Initialize_2_NNAsync(item);

            // A new visit (null item) is queried with identifier 0, and a null answer becomes an
            // empty list. The whole binding list is replaced, each row wrapped with this screen as
            // its parent.
            Budget_Piece_Comptables = ((await DataAccessService.Current.Budget_Piece_ComptableDataStore.GetItemsOfVisite_PrestatairesAsync(item?.Identifiant ?? 0)) ?? new List<Vue_Budget_Piece_Comptable_List>())
                .Select(x => new Budget_Piece_ComptableItemViewModel(x, this)).AsBindingList();
        }

        public override async Task Initialize_5_VerificationRules(Visite_Prestataire item)
        {
            await base.Initialize_5_VerificationRules(item);

            // Prestataire is the only required pick; the contract and the equipment may stay
            // empty.
            Prestataire.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            Date_Visite.ResetVerificationRule(x => Verifications.DateTimePicker.NotEmpty(x));
            // The reason must be non-blank, and its length is checked against 255 through
            // AddMaxSize's combined result.
            Motif.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // The chosen entries are turned back into key values; an empty pick stores null.
            toAddOrUpdate.Contrat_Prestataire = Contrat_Prestataire.Value?.Identifiant;
            toAddOrUpdate.Prestataire = Prestataire.Value?.Identifiant;
            toAddOrUpdate.Materiel_Entreprise = Materiel_Entreprise.Value?.Identifiant;

            // IsEditing decides between update and insert; either way the result carries a success
            // flag and the visit's identifier.
            var result = IsEditing
                ? await DataAccessService.Current.Visite_PrestataireDataStore.UpdateEntityAsync(toAddOrUpdate)
                : await DataAccessService.Current.Visite_PrestataireDataStore.AddEntityAsync(toAddOrUpdate);

            // The child rows are saved only after the visit itself succeeds, because new rows need
            // its identifier.
            if (result.Item1)
            {
                long identifiant = result.Item2;
                // Rows with Identifiant 0 are new, rows with a non-zero identifier already exist,
                // and removed rows count only if they were ever stored. For example, after a visit
                // is added as 42, each row gets Visite_Prestataire = 42 through the last argument.
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Budget_Piece_ComptableItemViewModel, Budget_Piece_Comptable, Vue_Budget_Piece_Comptable_List>(
                    Budget_Piece_Comptables.Where(x => x.Identifiant == 0), Budget_Piece_Comptables.Where(x => x.Identifiant != 0), Budget_Piece_Comptables_Removed.Where(x => x.Identifiant != 0),
                    DataAccessService.Current.Budget_Piece_ComptableDataStore, x => x.Visite_Prestataire = identifiant);
            }

            // The visit's own result is returned unchanged; a failure while saving the rows does
            // not change it.
            return result;
        }

        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Visite_Prestataire item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfVisite_PrestataireAsync(item);
        }

        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            // A null chat is skipped, but the method still reports true.
            if (chat != null)
                chat.Visite_Prestataire = identifier;

            return true;
        }

        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(Visite_Prestataire item)
        {
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfVisite_PrestataireAsync(item);
        }

        public override void SetForeignKeyFile_Laps(FILE_LAPS file, long identifier)
        {
            file.Visite_Prestataire = identifier;
        }
    }
}
