/*
 * Edits one training record (Formation). Each field is held in a VerificationField, lookup lists
 * and the requester and participant rows are loaded, the cost figures are recomputed as their
 * inputs change, and the training is saved before its child rows. The numbered Initialize
 * overrides depend on one another: Initialize_1 looks values up in the lists that Initialize_0
 * queues for loading, and Initialize_3 attaches to the participant list that Initialize_1 creates.
 * SaveAsync writes the Formation first and uses the identifier it gets back as the foreign key for
 * both child collections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using System.Reactive;
using System.Reactive.Linq;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// The Formation entity is edited through VerificationField wrappers. It also owns two editable
    /// child collections, requesters and participants, and each keeps a list of removed rows that
    /// SaveAsync deletes.
    /// </summary>
    public class FormationEditItemViewModel : Base.ObservableEditItemViewModel<Formation>
    {
        /// <summary>
        /// The base receives Identifiant as the record's key selector and Intitule as its display
        /// text, along with the create and update title keys.
        /// </summary>
        public FormationEditItemViewModel(Formation item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Formation_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Formation_Edit_Title_Update, x => x?.Intitule, identifierFromAnotherModule)
        {
            // Every field is assigned before EndConstructor. Later steps, such as Initialize_1
            // writing Domaine_Formation.Value, dereference these fields without null checks.
            Identifiant = new();
            Souhait = new();
            Demande_Emloyeur = new();
            Intitule = new();
            Qualification = new();
            Organisme = new();
            Lieu = new();
            Inter_Intra = new();
            Avis_Organisme = new();
            Avis_SEPAL = new();
            Efficatite_Personnel = new();
            Efficatite_Superviseur = new();
            Commentaire_Facture_Recue = new();
            Duree_Heure = new();
            Cout_Formation = new();
            Cout_Salaire = new();
            Cout_Total = new();
            Montant_Finance = new();
            Montant_SEPAL = new();
            Constitution = new();
            Qualifiante = new();
            Validation_Direction = new();
            Type_Financement = new();
            Attestation_Recue = new();
            Support_Partage = new();
            Facture_Recue = new();
            Obligatoire = new();
            Date_Souhait = new();
            Date_Debut = new();
            Date_Fin = new();
            Etat_Formation = new();
            Domaine_Formation = new();
            // Only the removed-row lists are created here. Formation_Demandeurs and
            // Formation_Participants stay null until Initialize_1 assigns them.
            Formation_Demandeurs_Removed = new();
            Formation_Participants_Supprimes = new();
            EndConstructor();
        }

        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<string> Souhait { get; set; }
        [Reactive] public VerificationField<string> Demande_Emloyeur { get; set; }
        [Reactive] public VerificationField<string> Intitule { get; set; }
        [Reactive] public VerificationField<string> Qualification { get; set; }
        [Reactive] public VerificationField<string> Organisme { get; set; }
        [Reactive] public VerificationField<string> Lieu { get; set; }
        [Reactive] public VerificationField<string> Inter_Intra { get; set; }
        [Reactive] public VerificationField<string> Avis_Organisme { get; set; }
        [Reactive] public VerificationField<string> Avis_SEPAL { get; set; }
        [Reactive] public VerificationField<string> Efficatite_Personnel { get; set; }
        [Reactive] public VerificationField<string> Efficatite_Superviseur { get; set; }
        [Reactive] public VerificationField<string> Commentaire_Facture_Recue { get; set; }
        [Reactive] public VerificationField<double?> Duree_Heure { get; set; }
        [Reactive] public VerificationField<double?> Cout_Formation { get; set; }
        [Reactive] public VerificationField<double?> Cout_Salaire { get; set; }
        [Reactive] public VerificationField<double?> Cout_Total { get; set; }
        [Reactive] public VerificationField<double?> Montant_Finance { get; set; }
        [Reactive] public VerificationField<double?> Montant_SEPAL { get; set; }
        [Reactive] public VerificationField<bool> Constitution { get; set; }
        [Reactive] public VerificationField<bool> Qualifiante { get; set; }
        [Reactive] public VerificationField<bool?> Validation_Direction { get; set; }
        [Reactive] public VerificationField<bool?> Type_Financement { get; set; }
        [Reactive] public VerificationField<bool> Attestation_Recue { get; set; }
        [Reactive] public VerificationField<bool> Support_Partage { get; set; }
        [Reactive] public VerificationField<bool> Facture_Recue { get; set; }
        [Reactive] public VerificationField<bool> Obligatoire { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Souhait { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Debut { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Fin { get; set; }
        /// <summary>
        /// The request date shown on the training: copied by its requesters' rows from the one that holds a date.
        /// </summary>
        [Reactive] public DateTime? Date_Demande { get; set; }
        [Reactive] public VerificationField<Vue_Etat_Formation_List> Etat_Formation { get; set; }
        [Reactive] public VerificationField<Vue_Domaine_Formation_List> Domaine_Formation { get; set; }

        [Reactive] public List<Vue_Etat_Formation_List> List_Etat_Formation { get; set; }
        [Reactive] public List<Vue_Domaine_Formation_List> List_Domaine_Formation { get; set; }
        [Reactive] public BindingList<Formation_DemandeursItemViewModel> Formation_Demandeurs { get; set; }
        /// <summary>
        /// The remove command reads this selection. Rows moved into Formation_Demandeurs_Removed
        /// are deleted by SaveAsync if they already have a nonzero Identifiant.
        /// </summary>
        [Reactive] public Formation_DemandeursItemViewModel Formation_Demandeurs_Selected { get; set; }
        [Reactive] public List<Formation_DemandeursItemViewModel> Formation_Demandeurs_Removed { get; set; }

        [Reactive] public BindingList<Formation_ParticipantsItemViewModel> Formation_Participants { get; set; }
        [Reactive] public Formation_ParticipantsItemViewModel Formation_Participants_Selectionne { get; set; }
        [Reactive] public List<Formation_ParticipantsItemViewModel> Formation_Participants_Supprimes { get; set; }

        public override void SetByPassService()
        {
            // Registers a factory under the Formation key that returns this same instance.
            Services.ByPassService_WithReturn.Current.Initialize(Services.ByPassService_WithReturn_Keys.Formation, (() => this));
        }

        public override async Task<IEnumerable<Vue_CHAT_List>?> GetChatListAsync(Formation item)
            => await Services.DataAccessService.Current.CHATDataStore.GetChatsOfFormationAsync(item);

        /// <summary>
        /// Links a chat to the training by its identifier. It returns true in every case, including
        /// when chat is null and nothing is set.
        /// </summary>
        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            if (chat != null)
            {
                chat.Formation = identifier;
            }
            return true;
        }

        public override async Task<IEnumerable<Vue_FILE_LAPS_List>?> GetFile_LapsListAsync(Formation item)
            => await Services.DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfFormationAsync(item);

        /// <summary>
        /// Unlike SetForeignKeyChat, this assigns without a null check, so callers must pass a
        /// non-null item.
        /// </summary>
        public override void SetForeignKeyFile_Laps(FILE_LAPS chat, long identifier)
        {
            chat.Formation = identifier;
        }

        public override async Task<IEnumerable<Vue_SUIVI_LAPS_List>?> GetSuivi_LapsListAsync(Formation item)
            => await Services.DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfFormationAsync(item);

        #region Commands
        public ReactiveCommand<object, Unit>? RemoveFormation_DemandeursCommand { get; private set; }
        /// <summary>
        /// The remove only happens when a requester is selected. Formation_Demandeurs_Removed is
        /// passed with the selection so that SaveAsync can later delete stored rows from it.
        /// </summary>
        private async void RemoveFormation_DemandeursCommandAsync(object sender)
        {
            await Task.Delay(0);
            if (Formation_Demandeurs_Selected != null)
            {
                Formation_Demandeurs?.TryToRemove(Formation_Demandeurs_Selected, Formation_Demandeurs_Removed);
            }
        }

        private void InitializeRemoveFormation_DemandeursCommand()
        {
            RemoveFormation_DemandeursCommand = Command.Create<object>(RemoveFormation_DemandeursCommandAsync, this);
        }


        public ReactiveCommand<object, Unit>? RemoveFormation_ParticipantsCommand { get; private set; }
        private async void RemoveFormation_ParticipantsCommandAsync(object sender)
        {
            await Task.Delay(0);
            // The participant removal runs without checking the selection.
            // Formation_Participants_Supprimes is passed as the removed list that SaveAsync reads.
            Formation_Participants?.TryToRemove(Formation_Participants_Selectionne, Formation_Participants_Supprimes);
        }

        private void InitializeRemoveFormation_ParticipantsCommand()
        {
            RemoveFormation_ParticipantsCommand = Command.Create<object>(RemoveFormation_ParticipantsCommandAsync, this);
        }

        /// <summary>
        /// Creates both remove commands bound to this view model.
        /// </summary>
        protected override void InitializeMoreCommands()
        {
            InitializeRemoveFormation_DemandeursCommand();
            InitializeRemoveFormation_ParticipantsCommand();
        }

        #endregion


        #region Initialize
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
            // These assignments are queued with AddLoadListTask rather than awaited here, so the
            // List_ properties are set when those tasks run.
            AddLoadListTask((async () => List_Etat_Formation = (await Services.DataAccessService.Current.Etat_FormationDataStore.GetViewItemsAsync(false)).ToList()));
            AddLoadListTask((async () => List_Domaine_Formation = (await Services.DataAccessService.Current.Domaine_FormationDataStore.GetViewItemsAsync(false)).ToList()));
        }

        public override async Task Initialize_1_FKAsync(Formation? item)
        {
            // Each foreign key on the item is matched against the loaded lists. When nothing
            // matches, Value becomes null, and the NotNull rules from Initialize_5 then flag it.
            Domaine_Formation.Value = List_Domaine_Formation.FirstOrDefault(x => x.Identifiant == item?.Domaine_Formation);
            Etat_Formation.Value = List_Etat_Formation.FirstOrDefault(x => x.Identifiant == item?.Etat_Formation);

            // Requesters are wrapped in item view models. A null result from the store becomes an
            // empty BindingList.
            Formation_Demandeurs = (await Services.DataAccessService.Current.Formation_DemandeursDataStore.GetItemsOfFormationAsync(item?.Identifiant))?.Select(x => new Formation_DemandeursItemViewModel(x))?.AsBindingList() ?? new BindingList<Formation_DemandeursItemViewModel>();
            // Participants are fetched by AssociatedItem's identifier, or by 0 when there is none,
            // instead of by the item parameter. Their result is wrapped without a null fallback.
            var list_Participants = await Services.DataAccessService.Current.Formation_ParticipantsDataStore.GetItemsOfFormationAsync(AssociatedItem?.Identifiant ?? 0);
            Formation_Participants = new BindingList<Formation_ParticipantsItemViewModel>((list_Participants.Select(x => new Formation_ParticipantsItemViewModel(x))).ToList());

        }

        public override async Task Initialize_3_WhenAnyAsync(Formation item)
        {
            // Skip(1) drops the value WhenAnyValue emits on subscribing, so loaded figures are not
            // recomputed at startup. Cout_Total and Montant_SEPAL are both watched and also
            // written by Recalculate_Totaux, and the pass this triggers computes the same values
            // from unchanged inputs.
            this.WhenAnyValue(x => x.Cout_Formation.Value, x => x.Cout_Salaire.Value, x => x.Cout_Total.Value, x => x.Montant_Finance.Value, x => x.Montant_SEPAL.Value).Skip(1).Subscribe(x => Recalculate_Totaux());
            this.WhenAnyValue(x => x.Duree_Heure.Value).Skip(1).Subscribe(x => Recalculate_Cout_Salaires());
            // The handler is attached to the list instance present now, so a list assigned to
            // Formation_Participants later is not watched. Adding or removing participants
            // recomputes the salary cost.
            this.Formation_Participants.ListChanged += (s, e) => Recalculate_Cout_Salaires();
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Formation item)
        {
            await Task.Delay(0);
        }

        public override async Task Initialize_5_VerificationRules(Formation item)
        {
            await Task.Delay(0);

            // A domain and a state must both be chosen before the record passes verification.
            Domaine_Formation.ResetVerificationRule((x => { return Verifications.Object.NotNull(x); }));
            Etat_Formation.ResetVerificationRule((x => { return Verifications.Object.NotNull(x); }));
        }

        #endregion

        #region overrides

        /// <summary>
        /// IsEditing decides between update and insert of toAddOrUpdate. Item1 of the result is the
        /// success flag and Item2 is the training's identifier, which becomes the foreign key of
        /// the child rows.
        /// </summary>
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            Tuple<bool, long> retour;
            if (IsEditing)
            {
                retour = await Services.DataAccessService.Current.FormationDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                retour = await Services.DataAccessService.Current.FormationDataStore.AddEntityAsync(toAddOrUpdate);
            }

            // Child rows are written only when the Formation itself saved. A row with Identifiant
            // 0 is inserted and a nonzero one is updated, while rows whose Salarie is 0 are left
            // out of both. Only removed rows that were already stored, meaning nonzero
            // Identifiant, are sent for deletion.
            if (retour.Item1)
            {
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Formation_ParticipantsItemViewModel, Formation_Participants, Vue_Formation_Participants_List>(
                    listAdded: Formation_Participants.Where(x => x.Identifiant == 0 && x.Salarie != 0).ToList(),
                    listUpdated: Formation_Participants.Where(x => x.Identifiant != 0 && x.Salarie != 0).ToList(),
                    listRemoved: Formation_Participants_Supprimes.Where(x => x.Identifiant != 0),
                    dataStore: Services.DataAccessService.Current.Formation_ParticipantsDataStore,
                    setForeignKey: (x => x.Formation = retour.Item2));
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Formation_DemandeursItemViewModel, Formation_Demandeurs, Vue_Formation_Demandeurs_List>(
                    listAdded: Formation_Demandeurs.Where(x => x.Identifiant == 0 && x.Salarie != 0),
                    listUpdated: Formation_Demandeurs.Where(x => x.Identifiant != 0 && x.Salarie != 0),
                    listRemoved: Formation_Demandeurs_Removed.Where(x => x.Identifiant != 0),
                    dataStore: Services.DataAccessService.Current.Formation_DemandeursDataStore,
                    setForeignKey: (x => x.Formation = retour.Item2));

            }


            // The Formation's own result is returned. The outcomes of the two child saves are not
            // checked.
            return retour;
        }

        #endregion

        public void Recalculate_Totaux()
        {
            // Nullable arithmetic applies, so a null operand gives a null result. For example,
            // Cout_Formation 1200 and Cout_Salaire 300 give Cout_Total 1500, and with
            // Montant_Finance 500 that gives Montant_SEPAL 1000. If Montant_Finance is null,
            // Montant_SEPAL becomes null.
            Cout_Total.Value = (Cout_Formation.Value + Cout_Salaire.Value);
            Montant_SEPAL.Value = (Cout_Total.Value - Montant_Finance.Value);
        }

        /// <summary>
        /// Each call to Recalculate_Cout_Salaires increments this counter. After every await, a run
        /// whose captured version is no longer current returns, so only the latest run keeps adding
        /// to Cout_Salaire.
        /// </summary>
        private int _recalculateCoutSalairesVersion;

        /// <summary>
        /// The subscriptions call this method without awaiting it. Cout_Salaire is reset to 0
        /// synchronously, before the first await, so the newest run always starts from zero.
        /// </summary>
        public async void Recalculate_Cout_Salaires()
        {
            int version = ++_recalculateCoutSalairesVersion;
            List<Entities.Salarie> listsalarie = new List<Entities.Salarie>();
            Cout_Salaire.Value = 0;
            // Absent participants are excluded from the cost.
            foreach (var fp in Formation_Participants?.Where(fp => fp.Absent == false) ?? Enumerable.Empty<Formation_ParticipantsItemViewModel>())
            {
                Vue_Salarie_List? salarietoadd = await Services.DataAccessService.Current.SalarieDataStore.GetViewItemAsync(fp.Salarie);
                if (version != _recalculateCoutSalairesVersion) { return; }
                // Employees are de-duplicated by Identifiant, so a person listed twice is counted
                // once.
                if (salarietoadd != null && !listsalarie.Any(sal => sal.Identifiant == salarietoadd?.Identifiant)) { listsalarie.Add(salarietoadd); }
            }
            foreach (Salarie item in listsalarie)
            {
                // The salary looked up is the one in force at Date_Debut, or at the current date
                // when no start date is set.
                Vue_Salarie_Salaire_List? salsal = await Services.DataAccessService.Current.Salarie_SalaireDataStore.GetItemOfSalarieWithDateAsync(item.Identifiant, Date_Debut.Value ?? DateTime.Now);
                if (version != _recalculateCoutSalairesVersion) { return; }
                // The cost is Duree_Heure × (salary + Prime_Anciennete) × 1.4 × (Base_Horaire/100)
                // / 151.67, with a missing Base_Horaire treated as 100. For example, salary 2000,
                // bonus 100, base 100 and 7 hours give 2100 × 1.4 / 151.67 ≈ 19.38, and × 7 ≈
                // 135.69. A null Duree_Heure makes the result null.
                double? newprice = (Duree_Heure?.Value) * (((salsal?.Salaire ?? 0) + (item?.Prime_Anciennete ?? 0)) * 1.4 * ((item?.Base_Horaire ?? 100d) / 100d) / 151.67);
                // Once the result is null, Cout_Salaire stays null for the rest of the loop. Each
                // assignment also fires the cost subscription, so the totals are recalculated
                // after every employee.
                Cout_Salaire.Value =  Cout_Salaire.Value + newprice;
            }
        }
    }
}
