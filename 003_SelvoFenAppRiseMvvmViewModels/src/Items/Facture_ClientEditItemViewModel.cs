/*
 * Edits a customer invoice or proforma and its lines, and registers itself with the bypass service
 * so that each Detail_Facture_ClientItemViewModel built with this screen as parent can reach it.
 * Loading runs in stages: the customer list, then the customer looked up by identifier, then the
 * lines, then a subscription that drops the kept orders when the customer changes, then the VAT
 * summary, then the rule that a customer is required. The lines share the order caches behind the
 * two optimize_get methods. Three public recalculations rebuild the totals, the VAT summary and
 * the REP total, and the remove command runs all three. Saving writes the invoice first and then
 * its lines under the identifier it returns.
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
using System.Reactive.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Edit screen of a customer invoice (or proforma invoice): the customer, the invoice's own
    /// fields and its lines. The lines find this screen through the bypass service; they read
    /// the customer, the customer's orders and order lines, and ask it to add up the totals, the
    /// VAT summary and the eco-contribution (REP) whenever one of them changes.
    /// </summary>
    public partial class Facture_ClientEditItemViewModel : BaseFactureEditItemViewModel<Facture_Client>
    {
        #region Properties
        [Reactive] public VerificationField<Vue_Client_List> Client { get; set; }
        [Reactive] public VerificationField<long?> Fournisseur { get; set; }
        [Reactive] public VerificationField<bool> Edite { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Edition { get; set; }
        [Reactive] public VerificationField<bool?> Envoye { get; set; }
        [Reactive] public VerificationField<bool> Proforma { get; set; }
        [Reactive] public VerificationField<long?> Ristourne_Fournisseur { get; set; }
        [Reactive] public VerificationField<long?> RFA { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Affectation_RFA { get; set; }
        [Reactive] public VerificationField<bool?> Ne_Pas_Envoye { get; set; }
        [Reactive] public VerificationField<bool> Facture_Complementaire { get; set; }
        [Reactive] public VerificationField<double?> REP_TOTAL { get; set; }

        [Reactive] public BindingList<Detail_Facture_ClientItemViewModel> Detail_Facture_Clients { get; set; } = new BindingList<Detail_Facture_ClientItemViewModel>();
        [Reactive] public Detail_Facture_ClientItemViewModel Detail_Facture_Clients_Selected { get; set; }
        [Reactive] public List<Detail_Facture_ClientItemViewModel> Detail_Facture_Clients_Removed { get; set; } = new List<Detail_Facture_ClientItemViewModel>();

        [Reactive] public List<Vue_Client_List> List_Client { get; set; }

        public ReactiveCommand<object, Unit> AddDetail_Facture_ClientCommand { get; private set; }
        public ReactiveCommand<object, Unit> RemoveDetail_Facture_ClientCommand { get; private set; }

        /// <summary>
        /// Orders of the chosen customer and order lines by order, kept for the invoice lines so
        /// that each line does not ask the store again.
        /// </summary>
        private List<Vue_Commande_Client_List> forChildrenToOptimize_List_Commande_Client;
        /// <summary>
        /// Keyed by order identifier. An entry is filled on the first request for that order and
        /// kept, even when empty, until the customer changes.
        /// </summary>
        private readonly Dictionary<long, List<Vue_Detail_Commande_Client_List>> forChildrenToOptimize_Details_Commande_Client = new Dictionary<long, List<Vue_Detail_Commande_Client_List>>();
        #endregion

        /// <summary>
        /// The proforma argument only seeds the Proforma field. Every field is created before
        /// EndConstructor runs.
        /// </summary>
        public Facture_ClientEditItemViewModel(Facture_Client item = null, bool proforma = false, string identifierFromAnotherModule = null)
            : base(item, ResourceKeys.Facture_Client_Edit_Title_Create, ResourceKeys.Facture_Client_Edit_Title_Update, identifierFromAnotherModule)
        {
            Client = new();
            Fournisseur = new();
            Edite = new();
            Date_Edition = new();
            Envoye = new();
            this.Proforma = new(proforma);
            Ristourne_Fournisseur = new();
            RFA = new();
            Date_Affectation_RFA = new();
            Ne_Pas_Envoye = new();
            Facture_Complementaire = new();
            REP_TOTAL = new();
            EndConstructor();
        }

        #region Bypass and commands
        public override void SetByPassService()
        {
            // The factory returns this live instance, so a lookup under this key reaches the
            // screen in its current state.
            ByPassService_WithReturn.Current.Initialize(ByPassService_WithReturn_Keys.InterneDataBinding, () => this);
        }

        protected override void InitializeMoreCommands()
        {
            base.InitializeMoreCommands();
            // A new line gets no source row and this screen as its parent. No recalculation runs
            // on add.
            AddDetail_Facture_ClientCommand = Command.Create<object>(x => Detail_Facture_Clients.Add(new Detail_Facture_ClientItemViewModel(null, null, this)), this);
            RemoveDetail_Facture_ClientCommand = Command.Create<object>(async x =>
            {
                // TryToRemove is given the removed list, which SaveAsync later uses to delete
                // lines that were already stored. The three recalculations then run in turn, so
                // the totals, the VAT summary and the REP total no longer count the line.
                Detail_Facture_Clients.TryToRemove(Detail_Facture_Clients_Selected, Detail_Facture_Clients_Removed);
                await RecalculateFacture_Client_Total();
                await RecalculateRecapitulatifTva();
                await LoadREP();
            }, this);
        }
        #endregion

        #region Lists for the lines
        /// <summary>
        /// Orders of the chosen customer, read once per customer; no customer gives an empty list.
        /// </summary>
        public async Task<IEnumerable<Vue_Commande_Client_List>> optimize_get_commandesClient()
        {
            // Without a customer nothing is read or kept, so a call made after a customer is
            // chosen still queries the store.
            if (Client?.Value == null)
                return new List<Vue_Commande_Client_List>();

            // A null field means the orders have not yet been read for this customer. A null
            // answer from the store is kept as an empty list, so a customer with no orders is not
            // queried again.
            if (forChildrenToOptimize_List_Commande_Client == null)
                forChildrenToOptimize_List_Commande_Client = ((await DataAccessService.Current.ClientDataStore.GetCommande_ClientsAsync(Client.Value)) ?? new List<Vue_Commande_Client_List>()).ToList();

            return forChildrenToOptimize_List_Commande_Client;
        }

        /// <summary>
        /// Lines of an order, read once per order; order 0 gives an empty list.
        /// </summary>
        public async Task<IEnumerable<Vue_Detail_Commande_Client_List>> optimize_get_detailsCommandeClient(long commande)
        {
            // Order 0 is neither looked up nor cached.
            if (commande == 0)
                return new List<Vue_Detail_Commande_Client_List>();

            if (!forChildrenToOptimize_Details_Commande_Client.TryGetValue(commande, out var details))
            {
                // A null answer is cached as an empty list. For example, the first call for order
                // 42 reads the store once, and later calls for 42 return that same list until the
                // customer changes.
                details = ((await DataAccessService.Current.Commande_ClientDataStore.GetDetails_Commande_ClientAsync(commande)) ?? new List<Vue_Detail_Commande_Client_List>()).ToList();
                forChildrenToOptimize_Details_Commande_Client[commande] = details;
            }

            return details;
        }
        #endregion

        #region Totals
        /// <summary>
        /// The invoice totals are the sums of its lines' net, VAT and gross amounts.
        /// </summary>
        public async Task RecalculateFacture_Client_Total()
        {
            // Task.Delay(0) returns a task that has already completed, so the method runs to its
            // end synchronously on the caller's thread.
            await Task.Delay(0);
            // A line with no amount counts as 0, so lines with totals 100 and null give 100.
            Total.Value = Detail_Facture_Clients.Sum(x => x.Total ?? 0);
            Total_TVA.Value = Detail_Facture_Clients.Sum(x => x.Total_TVA ?? 0);
            Total_TTC.Value = Detail_Facture_Clients.Sum(x => x.Total_TTC ?? 0);
        }

        /// <summary>
        /// One summary row per VAT rate of the lines: its label, rate and the VAT amount of the
        /// lines at that rate.
        /// </summary>
        public async Task RecalculateRecapitulatifTva()
        {
            await Task.Delay(0);
            // Lines are grouped on label and rate together. Two lines at ("20%", 20) with VAT 4
            // and 6, plus one at ("5.5%", 5.5) with VAT 1, give two rows, of 10 and 1. The whole
            // list is replaced, not edited in place.
            Recapitulatif_TVA = Detail_Facture_Clients
                .GroupBy(x => new { x.TVA_Libelle, x.TVA_Valeur })
                .Select(g => new BaseFactureTvaRecapItem(g.Key.TVA_Libelle, g.Key.TVA_Valeur, g.Sum(x => x.Total_TVA ?? 0)))
                .AsBindingList();
        }

        /// <summary>
        /// The invoice's eco-contribution is the sum of its lines' contribution.
        /// </summary>
        public async Task LoadREP()
        {
            await Task.Delay(0);
            // A line with no contribution counts as 0.
            REP_TOTAL.Value = Detail_Facture_Clients.Sum(x => x.REP_TOTAL ?? 0);
        }
        #endregion

        #region Initialize
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // The query is handed to AddLoadListTask rather than awaited here, and
            // Initialize_1_FKAsync then looks up in List_Client.
            AddLoadListTask(async () => List_Client = (await DataAccessService.Current.ClientDataStore.GetViewItemsAsync(false)).ToList());
        }

        public override async Task Initialize_1_FKAsync(Facture_Client item)
        {
            await base.Initialize_1_FKAsync(item);

            // Client stays null when there is no item, when the identifier is not in the list, or
            // when the list is not loaded.
            Client.Value = List_Client?.FirstOrDefault(x => x.Identifiant == item?.Client);
        }

        public override async Task Initialize_2_NNAsync(Facture_Client item)
        {
            await base.Initialize_2_NNAsync(item);

            // Each stored line becomes a line view model with this screen as its parent, and a
            // null answer gives an empty collection. The collection is replaced as a whole, so the
            // Selected and Removed members are left as they are.
            Detail_Facture_Clients = ((await DataAccessService.Current.Facture_ClientDataStore.GetDetails_Facture_ClientAsync(item)) ?? new List<Vue_Detail_Facture_Client_List>())
                .Select(x => new Detail_Facture_ClientItemViewModel(x, null, this)).AsBindingList();
        }

        public override async Task Initialize_3_WhenAnyAsync(Facture_Client item)
        {
            await base.Initialize_3_WhenAnyAsync(item);

            // Another customer has other orders: the kept lists are dropped.
            this.WhenAnyValue(x => x.Client.Value).Skip(1).Subscribe(x =>
            {
                forChildrenToOptimize_List_Commande_Client = null;
                forChildrenToOptimize_Details_Commande_Client.Clear();
            });
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Facture_Client item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);

            // Only the VAT summary is rebuilt from the loaded lines at this stage; the totals are
            // not recomputed.
            await RecalculateRecapitulatifTva();
        }

        public override async Task Initialize_5_VerificationRules(Facture_Client item)
        {
            await base.Initialize_5_VerificationRules(item);

            // The invoice does not pass verification until a customer is chosen.
            Client.ResetVerificationRule(x => Verifications.Object.NotNull(x));
        }
        #endregion

        #region Save
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // SaveBaseAsync runs first, and the fields specific to customer invoices are set after
            // it. A missing customer is written as 0.
            await SaveBaseAsync();
            toAddOrUpdate.Client = Client.Value?.Identifiant ?? 0;

            // IsEditing picks update or insert. Item1 reports success and Item2 carries the
            // invoice identifier used for the lines.
            var result = IsEditing
                ? await DataAccessService.Current.Facture_ClientDataStore.UpdateEntityAsync(toAddOrUpdate)
                : await DataAccessService.Current.Facture_ClientDataStore.AddEntityAsync(toAddOrUpdate);

            // On failure, neither AfterSaveItemAsync nor the line save runs, and the failed result
            // is returned.
            if (result.Item1)
            {
                long identifiant = result.Item2;
                await AfterSaveItemAsync(identifiant);
                // Lines without an article are not saved.
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Detail_Facture_ClientItemViewModel, Detail_Facture_Client, Vue_Detail_Facture_Client_List>(
                    Detail_Facture_Clients.Where(x => x.Identifiant == 0 && (x.Article ?? 0) != 0), Detail_Facture_Clients.Where(x => x.Identifiant != 0), Detail_Facture_Clients_Removed.Where(x => x.Identifiant != 0),
                    DataAccessService.Current.Detail_Facture_ClientDataStore, x => x.Facture_Client = identifiant);
            }

            // The result reflects only the write of the invoice itself.
            return result;
        }
        #endregion
    }
}
