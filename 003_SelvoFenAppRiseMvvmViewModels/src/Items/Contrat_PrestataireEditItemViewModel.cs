/*
 * Edits one Contrat_Prestataire and the rows linked to it: budget pieces, company equipment and
 * periods. Initialization fills the provider, service and equipment lists, looks up the item's
 * provider and service keys in them, then loads the linked rows, and sets the verification rules
 * after that. SaveAsync stores the contract first. It then passes the identifier it gets back to
 * the three child saves, so the rows of a new contract get its key. Equipment links are kept as a
 * loaded base list and a current selection, and the save writes only the difference between the
 * two.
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
    /// Edit screen of a service provider's contract: the provider and service, its dates and
    /// options, the company equipment it covers, and its billing periods. The periods find this
    /// screen through the bypass service to offer the covered equipment.
    /// </summary>
    public class Contrat_PrestataireEditItemViewModel : ObservableEditItemViewModel<Contrat_Prestataire>
    {
        [Reactive] public VerificationField<long> Identifiant { get; set; }

        [Reactive] public BindingList<Budget_Piece_ComptableItemViewModel> Budget_Piece_Comptables { get; set; } = new BindingList<Budget_Piece_ComptableItemViewModel>();
        [Reactive] public Budget_Piece_ComptableItemViewModel Budget_Piece_Comptables_Selected { get; set; }
        /// <summary>
        /// Rows taken off the list by RemoveBudget_Piece_ComptableCommand. SaveAsync deletes only
        /// those with a nonzero Identifiant, since a row that was never stored has nothing to
        /// delete.
        /// </summary>
        [Reactive] public List<Budget_Piece_ComptableItemViewModel> Budget_Piece_Comptables_Removed { get; set; } = new List<Budget_Piece_ComptableItemViewModel>();
        public ReactiveCommand<object, Unit> RemoveBudget_Piece_ComptableCommand { get; private set; }
        [Reactive] public VerificationField<Vue_Prestataire_List> Prestataire { get; set; }
        [Reactive] public VerificationField<string> Numero { get; set; }
        [Reactive] public VerificationField<bool> Type_Contrat { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Signature { get; set; }
        [Reactive] public VerificationField<string> Commentaire { get; set; }
        [Reactive] public VerificationField<Vue_Service_List> Service { get; set; }
        [Reactive] public VerificationField<int?> Nombre_Passage_Annuel { get; set; }
        [Reactive] public VerificationField<bool> Declenchement { get; set; }
        [Reactive] public VerificationField<bool> Clos { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Cloture { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Debut { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Fin { get; set; }

        [Reactive] public VerificationField<ObservableCollection<Vue_Materiel_Entreprise_List>> Contrat_Prestataire_Materiel_Entreprises { get; set; }
        /// <summary>
        /// The equipment stored for the contract when it was loaded. It is compared with the
        /// current selection to find what to add and what to remove on save.
        /// </summary>
        [Reactive] public List<Vue_Materiel_Entreprise_List> Contrat_Prestataire_Materiel_Entreprises_Base { get; set; }
        /// <summary>
        /// Stored equipment that is no longer selected. Example: base {A, B} and selection {B, C}
        /// give {A} here and {C} for Added below. Contains uses the element type's equality, and a
        /// null selection or null base counts as empty.
        /// </summary>
        public List<Vue_Materiel_Entreprise_List> Contrat_Prestataire_Materiel_Entreprises_Removed => (Contrat_Prestataire_Materiel_Entreprises_Base ?? new List<Vue_Materiel_Entreprise_List>()).Where(x => !(Contrat_Prestataire_Materiel_Entreprises?.Value ?? new ObservableCollection<Vue_Materiel_Entreprise_List>()).Contains(x)).ToList();
        /// <summary>
        /// Selected equipment that is not in the stored base. It is recomputed on each read, so
        /// SaveAsync sees the selection as it stands at save time.
        /// </summary>
        public List<Vue_Materiel_Entreprise_List> Contrat_Prestataire_Materiel_Entreprises_Added => (Contrat_Prestataire_Materiel_Entreprises?.Value ?? new ObservableCollection<Vue_Materiel_Entreprise_List>()).Where(x => !(Contrat_Prestataire_Materiel_Entreprises_Base ?? new List<Vue_Materiel_Entreprise_List>()).Contains(x)).ToList();

        [Reactive] public BindingList<Periode_Contrat_PrestataireItemViewModel> Periode_Contrat_Prestataires { get; set; } = new BindingList<Periode_Contrat_PrestataireItemViewModel>();
        [Reactive] public Periode_Contrat_PrestataireItemViewModel Periode_Contrat_Prestataires_Selected { get; set; }
        [Reactive] public List<Periode_Contrat_PrestataireItemViewModel> Periode_Contrat_Prestataires_Removed { get; set; } = new List<Periode_Contrat_PrestataireItemViewModel>();

        [Reactive] public List<Vue_Prestataire_List> List_Prestataire { get; set; }
        [Reactive] public List<Vue_Service_List> List_Service { get; set; }
        [Reactive] public List<Vue_Materiel_Entreprise_List> List_Materiel_Entreprise { get; set; }

        public ReactiveCommand<object, Unit> RemovePeriode_Contrat_PrestataireCommand { get; private set; }

        /// <summary>
        /// The base receives the item, how to read its identifier and its number for the title, the
        /// create and update title keys, and identifierFromAnotherModule. Every field is built
        /// before EndConstructor. The equipment selection starts as an empty collection, so Added
        /// and Removed are empty before loading.
        /// </summary>
        public Contrat_PrestataireEditItemViewModel(Contrat_Prestataire item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, ResourceKeys.Contrat_Prestataire_Edit_Title_Create, ResourceKeys.Contrat_Prestataire_Edit_Title_Update, x => x?.Numero, identifierFromAnotherModule)
        {
            Identifiant = new();
            Prestataire = new();
            Numero = new();
            Type_Contrat = new();
            Date_Signature = new();
            Commentaire = new();
            Service = new();
            Nombre_Passage_Annuel = new();
            Declenchement = new();
            Clos = new();
            Date_Cloture = new();
            Date_Debut = new();
            Date_Fin = new();
            Contrat_Prestataire_Materiel_Entreprises = new(new ObservableCollection<Vue_Materiel_Entreprise_List>());
            Contrat_Prestataire_Materiel_Entreprises_Base = new List<Vue_Materiel_Entreprise_List>();
            EndConstructor();
        }

        public override void SetByPassService()
        {
            // Registers this instance under two keys so other view models can reach it through the
            // bypass service. Each lambda returns this same instance whenever it is called.
            ByPassService_WithReturn.Current.Initialize(ByPassService_WithReturn_Keys.ObservableEditInstance, () => this);
            ByPassService_WithReturn.Current.Initialize(ByPassService_WithReturn_Keys.Contrat_Prestataire, () => this);
        }

        protected override void InitializeMoreCommands()
        {
            base.InitializeMoreCommands();
            // Each command removes the selected row from its list and records it in the matching
            // Removed list, which SaveAsync reads.
            RemoveBudget_Piece_ComptableCommand = Command.Create<object>(x => Budget_Piece_Comptables.TryToRemove(Budget_Piece_Comptables_Selected, Budget_Piece_Comptables_Removed), this);
            RemovePeriode_Contrat_PrestataireCommand = Command.Create<object>(x => Periode_Contrat_Prestataires.TryToRemove(Periode_Contrat_Prestataires_Selected, Periode_Contrat_Prestataires_Removed), this);
        }

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // Each list is queued as its own load task. Initialize_1_FKAsync looks the item's keys
            // up in these lists.
            AddLoadListTask(async () => List_Prestataire = (await DataAccessService.Current.PrestataireDataStore.GetViewItemsAsync(false)).ToList());
            AddLoadListTask(async () => List_Service = (await DataAccessService.Current.ServiceDataStore.GetViewItemsAsync(false)).ToList());
            AddLoadListTask(async () => List_Materiel_Entreprise = (await DataAccessService.Current.Materiel_EntrepriseDataStore.GetViewItemsAsync(false)).ToList());
        }

        public override async Task Initialize_1_FKAsync(Contrat_Prestataire item)
        {
            await base.Initialize_1_FKAsync(item);

            // Matches by identifier. The field stays null when the item is null, the list is not
            // loaded, or no row matches.
            Prestataire.Value = List_Prestataire?.FirstOrDefault(x => x.Identifiant == item?.Prestataire);
            Service.Value = List_Service?.FirstOrDefault(x => x.Identifiant == item?.Service);
        }

        /// <summary>
        /// The covered equipment comes first: the billing periods read it from this screen when
        /// they are built.
        /// </summary>
        public override async Task Initialize_2_NNAsync(Contrat_Prestataire item)
        {
            await base.Initialize_2_NNAsync(item);

            // A new contract is queried with identifier 0, and a null result becomes an empty
            // list. Each row's view model receives this screen.
            Budget_Piece_Comptables = ((await DataAccessService.Current.Budget_Piece_ComptableDataStore.GetItemsOfContrat_PrestatairesAsync(item?.Identifiant ?? 0)) ?? new List<Vue_Budget_Piece_Comptable_List>())
                .Select(x => new Budget_Piece_ComptableItemViewModel(x, this)).AsBindingList();

            (await DataAccessService.Current.Contrat_Prestataire_Materiel_EntrepriseDataStore.GetItemsLeftAsync(item?.Identifiant ?? 0)).ToList()
                .ForEach(x => Contrat_Prestataire_Materiel_Entreprises_Base.Add(List_Materiel_Entreprise.FirstOrDefault(y => y.Identifiant == x.Materiel_Entreprise)));
            // The base is filled from the stored links, each mapped to its row in
            // List_Materiel_Entreprise, and the selection starts from it. Added and Removed are
            // therefore empty until the user changes the selection.
            Contrat_Prestataire_Materiel_Entreprises.Value = Contrat_Prestataire_Materiel_Entreprises_Base.AsObservableCollection();

            Periode_Contrat_Prestataires = ((await DataAccessService.Current.Contrat_PrestataireDataStore.GetPeriode_Contrat_PrestataireAsync(item?.Identifiant ?? 0)) ?? new List<Vue_Periode_Contrat_Prestataire_List>())
                .Select(x => new Periode_Contrat_PrestataireItemViewModel(x)).AsBindingList();
        }

        public override async Task Initialize_5_VerificationRules(Contrat_Prestataire item)
        {
            await base.Initialize_5_VerificationRules(item);

            // The provider is required, the number must be non-blank and at most 255 characters,
            // and the end date must not fall before the start date.
            Prestataire.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            Numero.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
            Date_Fin.ResetVerificationRule(x => Verifications.DateTimePicker.SuperiorOrEqual(x, Date_Debut.Value));
            // The end-date rule reads Date_Debut.Value, so the start date is tied to Date_Fin as
            // its associated test.
            Date_Debut.AddTestAssocie(Date_Fin);
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // The chosen list rows are turned back into key values on the entity. With no
            // selection, null is stored.
            toAddOrUpdate.Prestataire = Prestataire.Value?.Identifiant;
            toAddOrUpdate.Service = Service.Value?.Identifiant;

            // IsEditing picks update or add. The result pairs a success flag with the contract's
            // identifier.
            var result = IsEditing
                ? await DataAccessService.Current.Contrat_PrestataireDataStore.UpdateEntityAsync(toAddOrUpdate)
                : await DataAccessService.Current.Contrat_PrestataireDataStore.AddEntityAsync(toAddOrUpdate);

            // Children are saved only when the contract was stored. They use the identifier from
            // the result, so the rows of a newly added contract point at it.
            if (result.Item1)
            {
                long identifiant = result.Item2;
                // Rows with Identifiant 0 are added and the others updated. Removed rows are
                // deleted only if they had been stored. The last argument sets each row's contract
                // key before saving.
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Budget_Piece_ComptableItemViewModel, Budget_Piece_Comptable, Vue_Budget_Piece_Comptable_List>(
                    Budget_Piece_Comptables.Where(x => x.Identifiant == 0), Budget_Piece_Comptables.Where(x => x.Identifiant != 0), Budget_Piece_Comptables_Removed.Where(x => x.Identifiant != 0),
                    DataAccessService.Current.Budget_Piece_ComptableDataStore, x => x.Contrat_Prestataire = identifiant);
                // Equipment links have no identifier of their own. Each added equipment becomes a
                // new link pairing this contract with it, and the removed ones are passed as they
                // are.
                await SaveCollectionMappedNNWithoutIdentifier_Entity(Contrat_Prestataire_Materiel_Entreprises_Added, Contrat_Prestataire_Materiel_Entreprises_Removed, DataAccessService.Current.Contrat_Prestataire_Materiel_EntrepriseDataStore, true, identifiant,
                    x => new Contrat_Prestataire_Materiel_Entreprise { Contrat_Prestataire = identifiant, Materiel_Entreprise = x.Identifiant });
                // Periods follow the same add, update and delete split as the budget pieces.
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Periode_Contrat_PrestataireItemViewModel, Periode_Contrat_Prestataire, Vue_Periode_Contrat_Prestataire_List>(
                    Periode_Contrat_Prestataires.Where(x => x.Identifiant == 0), Periode_Contrat_Prestataires.Where(x => x.Identifiant != 0), Periode_Contrat_Prestataires_Removed.Where(x => x.Identifiant != 0),
                    DataAccessService.Current.Periode_Contrat_PrestataireDataStore, x => x.Contrat_Prestataire = identifiant);
            }

            // The contract's own result is returned; the child saves do not change it.
            return result;
        }

        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Contrat_Prestataire item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfContrat_PrestataireAsync(item);
        }

        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            // Only a non-null chat receives the contract key, and true is returned in both cases.
            if (chat != null)
                chat.Contrat_Prestataire = identifier;

            return true;
        }

        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(Contrat_Prestataire item)
        {
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfContrat_PrestataireAsync(item);
        }

        public override void SetForeignKeyFile_Laps(FILE_LAPS file, long identifier)
        {
            // Links the file to the contract by the identifier passed in.
            file.Contrat_Prestataire = identifier;
        }
    }
}
