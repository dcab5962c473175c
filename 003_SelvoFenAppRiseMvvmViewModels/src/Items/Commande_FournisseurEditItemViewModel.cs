/*
 * Loads the suppliers and purchase contracts, picks the order's supplier from the loaded list, and
 * turns the stored lines into line items. Totals and floor pallets are worked out from the lines
 * on demand, and again on each removal and each save. Saving writes the order first. Only when
 * that succeeds are its lines added, updated or deleted, each tied to the order's identifier.
 * Initialize_1_FKAsync looks the supplier up in List_Fournisseur, so it only finds a match once
 * the list loaded in Initialize_0_LoadListsAsync is set.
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
    /// Edit screen of a supplier order: the supplier, the order's own fields (loading, customs,
    /// returned pallets, container times) and its lines. The lines find this screen through the
    /// bypass service; they read the supplier, dates, depot and purchase contracts, and ask it to
    /// add up the totals and the floor pallets. While DisableCalculTotal is set (lines being added
    /// in a batch), the totals are left alone.
    /// </summary>
    public partial class Commande_FournisseurEditItemViewModel : BaseCommandeEditItemViewModel<Commande_Fournisseur>
    {
        #region Properties
        /// <summary>
        /// Holds the whole supplier row; the save stores only its Identifiant, or 0 when no
        /// supplier is picked.
        /// </summary>
        [Reactive] public VerificationField<Vue_Fournisseur_List> Fournisseur { get; set; }
        [Reactive] public VerificationField<long?> Client_Direct { get; set; }
        [Reactive] public VerificationField<bool> Confirmation_Production { get; set; }
        [Reactive] public VerificationField<string> Numero_Fournisseur { get; set; }
        [Reactive] public VerificationField<bool> NPFNP { get; set; }
        [Reactive] public VerificationField<int?> Nb_Palette_Rendu_Transporteur { get; set; }
        [Reactive] public VerificationField<int?> Nb_BigBag_Rendu_Transporteur { get; set; }
        [Reactive] public VerificationField<int?> Nb_PalBox_Rendu_Transporteur { get; set; }
        [Reactive] public VerificationField<string> Date_Depart_Histo { get; set; }
        [Reactive] public VerificationField<DateTime?> Heure_RDV_Conteneur { get; set; }
        [Reactive] public VerificationField<DateTime?> Heure_Arrivee_Conteneur { get; set; }
        [Reactive] public VerificationField<DateTime?> Heure_Depart_Conteneur { get; set; }
        [Reactive] public VerificationField<int?> Nbre_Interimaires { get; set; }
        [Reactive] public VerificationField<long?> Adresse_Chargement { get; set; }
        [Reactive] public VerificationField<bool> Declare_Douane { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Decalartion_Douane { get; set; }
        [Reactive] public VerificationField<bool> Chargement_Vrac { get; set; }
        [Reactive] public VerificationField<string> Commentaire_Chargement { get; set; }
        [Reactive] public VerificationField<int?> Palette_Europe_Rendu { get; set; }
        [Reactive] public VerificationField<bool> Hayon { get; set; }
        [Reactive] public VerificationField<TimeSpan?> Chargement_Debut { get; set; }
        [Reactive] public VerificationField<TimeSpan?> Chargement_Fin { get; set; }
        [Reactive] public VerificationField<bool> Maritime { get; set; }

        /// <summary>
        /// Lines taken out by the remove command go into Detail_Commande_Fournisseurs_Removed, so
        /// the save can delete the stored ones among them.
        /// </summary>
        [Reactive] public BindingList<Detail_Commande_FournisseurItemViewModel> Detail_Commande_Fournisseurs { get; set; } = new BindingList<Detail_Commande_FournisseurItemViewModel>();
        [Reactive] public Detail_Commande_FournisseurItemViewModel Detail_Commande_Fournisseurs_Selected { get; set; }
        [Reactive] public List<Detail_Commande_FournisseurItemViewModel> Detail_Commande_Fournisseurs_Removed { get; set; } = new List<Detail_Commande_FournisseurItemViewModel>();

        /// <summary>
        /// Null until its load task has run; the supplier lookup in Initialize_1_FKAsync then finds
        /// nothing.
        /// </summary>
        [Reactive] public List<Vue_Fournisseur_List> List_Fournisseur { get; set; }

        /// <summary>
        /// Purchase contracts, read once for the lines, which keep those of the order's supplier.
        /// </summary>
        public List<Vue_Contrat_Achat_List> forChildrenToOptimize_List_Contrat_Achat { get; set; } = new List<Vue_Contrat_Achat_List>();

        /// <summary>
        /// Set while lines are added or changed in a batch, so the totals are added up once at the
        /// end instead of after each line.
        /// </summary>
        public bool DisableCalculTotal { get; set; }

        public ReactiveCommand<object, Unit> AddDetail_Commande_FournisseurCommand { get; private set; }
        public ReactiveCommand<object, Unit> RemoveDetail_Commande_FournisseurCommand { get; private set; }
        #endregion

        /// <summary>
        /// The fields have no initializers, so each is created here before EndConstructor runs; any
        /// field left out would stay null.
        /// </summary>
        public Commande_FournisseurEditItemViewModel(Commande_Fournisseur item = null, string identifierFromAnotherModule = null)
            : base(item, ResourceKeys.Detail_Commande_Fournisseur_Edit_Title_Create, ResourceKeys.Detail_Commande_Fournisseur_Edit_Title_Update, identifierFromAnotherModule)
        {
            Fournisseur = new();
            Client_Direct = new();
            Confirmation_Production = new();
            Numero_Fournisseur = new();
            NPFNP = new();
            Nb_Palette_Rendu_Transporteur = new();
            Nb_BigBag_Rendu_Transporteur = new();
            Nb_PalBox_Rendu_Transporteur = new();
            Date_Depart_Histo = new();
            Heure_RDV_Conteneur = new();
            Heure_Arrivee_Conteneur = new();
            Heure_Depart_Conteneur = new();
            Nbre_Interimaires = new();
            Adresse_Chargement = new();
            Declare_Douane = new();
            Date_Decalartion_Douane = new();
            Chargement_Vrac = new();
            Commentaire_Chargement = new();
            Palette_Europe_Rendu = new();
            Hayon = new();
            Chargement_Debut = new();
            Chargement_Fin = new();
            Maritime = new();
            EndConstructor();
        }

        #region Bypass and commands
        public override void SetByPassService()
        {
            // The key is bound to a function returning this instance, so a reader of
            // ThisAddressViewModel gets this very screen.
            ByPassService_WithReturn.Current.Initialize(ByPassService_WithReturn_Keys.ThisAddressViewModel, () => this);
        }

        protected override void InitializeMoreCommands()
        {
            base.InitializeMoreCommands();
            // A new line takes the supplier's identifier as it stands when the line is added (null
            // if none is picked); lines already added keep theirs if the supplier changes later.
            AddDetail_Commande_FournisseurCommand = Command.Create<object>(x => Detail_Commande_Fournisseurs.Add(new Detail_Commande_FournisseurItemViewModel(null, null, false, Fournisseur?.Value?.Identifiant)), this);
            RemoveDetail_Commande_FournisseurCommand = Command.Create<object>(async x =>
            {
                // The totals are added up again after the removal, so they no longer count the
                // removed line.
                Detail_Commande_Fournisseurs.TryToRemove(Detail_Commande_Fournisseurs_Selected, Detail_Commande_Fournisseurs_Removed);
                await RecalculateTotal();
            }, this);
        }
        #endregion

        #region Totals
        /// <summary>
        /// The order's net total is the sum of its lines' totals; the VAT of each line is its total
        /// times its rate, rounded to 2 decimals; the gross is net plus VAT.
        /// </summary>
        public async Task RecalculateTotal()
        {
            // Totals stay as they are until the batch clears the flag and calls again.
            if (DisableCalculTotal)
                return;

            await Task.Delay(0);
            double total = Detail_Commande_Fournisseurs.Sum(x => x.Total ?? 0);
            // The VAT is rounded line by line, then summed, which can differ from rounding the
            // sum: two lines of 10.05 at 5.5 give 0.55 each, so 1.10, where 20.10 at 5.5 rounded
            // once gives 1.11. A missing total or rate counts as 0.
            double total_TVA = Detail_Commande_Fournisseurs.Sum(x => Math.Round((x.Total ?? 0) * (x.TVA_Valeur ?? 0) / 100, 2));
            Total.Value = total;
            Total_TVA.Value = total_TVA;
            // The floor pallets are redone with every total, under the same flag.
            Total_TTC.Value = total + total_TVA;
            RecalculatePalettesSol();
        }

        /// <summary>
        /// The floor pallets are the lines' pallets added up and rounded up to whole pallets.
        /// </summary>
        public void RecalculatePalettesSol()
        {
            if (DisableCalculTotal)
                return;

            // A line without pallets counts 0; lines of 0.5 and 1.2 pallets give 1.7, rounded up
            // to 2. No lines gives 0.
            Nombre_Palette_Sol.Value = (int)Math.Ceiling(Detail_Commande_Fournisseurs.Sum(x => x.Quantite_Palette ?? 0));
        }
        #endregion

        #region Initialize
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // Both lists are read in full; the lines narrow the purchase contracts to those of
            // their supplier.
            AddLoadListTask(async () => List_Fournisseur = (await DataAccessService.Current.FournisseurDataStore.GetViewItemsAsync(false)).ToList());
            AddLoadListTask(async () => forChildrenToOptimize_List_Contrat_Achat = (await DataAccessService.Current.Contrat_AchatDataStore.GetViewItemsAsync(false)).ToList());
        }

        public override async Task Initialize_1_FKAsync(Commande_Fournisseur item)
        {
            await base.Initialize_1_FKAsync(item);

            // A new order (item null) or a supplier not in the list leaves the value null, which
            // the rule set in Initialize_5_VerificationRules reports.
            Fournisseur.Value = List_Fournisseur?.FirstOrDefault(x => x.Identifiant == item?.Fournisseur);
        }

        public override async Task Initialize_2_NNAsync(Commande_Fournisseur item)
        {
            await base.Initialize_2_NNAsync(item);

            // Each stored row becomes a line item given its own purchase contract and the order's
            // supplier. A null result gives an empty grid. The whole BindingList is replaced, not
            // filled in place.
            Detail_Commande_Fournisseurs = ((await DataAccessService.Current.Commande_FournisseurDataStore.GetDetails_Commande_FournisseurAsync(item)) ?? new List<Vue_Detail_Commande_Fournisseur_List>())
                .Select(x => new Detail_Commande_FournisseurItemViewModel(x, x.Contrat_Achat, false, item?.Fournisseur)).AsBindingList();
        }

        public override async Task Initialize_5_VerificationRules(Commande_Fournisseur item)
        {
            await base.Initialize_5_VerificationRules(item);

            // Beyond the base's rules, only the supplier is required here.
            Fournisseur.ResetVerificationRule(x => Verifications.Object.NotNull(x));
        }
        #endregion

        #region Save
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // Totals are redone first so the saved totals match the lines; if DisableCalculTotal
            // is still set, the old totals are saved.
            await RecalculateTotal();
            await SaveBaseAsync();
            // An order with no supplier is written with 0.
            toAddOrUpdate.Fournisseur = Fournisseur.Value?.Identifiant ?? 0;

            var result = IsEditing
                ? await DataAccessService.Current.Commande_FournisseurDataStore.UpdateEntityAsync(toAddOrUpdate)
                : await DataAccessService.Current.Commande_FournisseurDataStore.AddEntityAsync(toAddOrUpdate);

            // The lines are touched only when the order itself saved. The identifier returned, new
            // on an add, is set on each line before it is written. Existing lines are updated
            // whether or not they have an article, and only removed lines that were stored are
            // deleted.
            if (result.Item1)
            {
                long identifiant = result.Item2;
                await AfterSaveItemAsync(identifiant);
                // Lines without an article are not saved.
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Detail_Commande_FournisseurItemViewModel, Detail_Commande_Fournisseur, Vue_Detail_Commande_Fournisseur_List>(
                    Detail_Commande_Fournisseurs.Where(x => x.Identifiant == 0 && (x.Article ?? 0) != 0), Detail_Commande_Fournisseurs.Where(x => x.Identifiant != 0), Detail_Commande_Fournisseurs_Removed.Where(x => x.Identifiant != 0),
                    DataAccessService.Current.Detail_Commande_FournisseurDataStore, x => x.Commande_Fournisseur = identifiant);
            }

            // Returns the order's own result; how the lines' save went does not change it.
            return result;
        }
        #endregion
    }
}
