/*
 * Builds and saves a customer credit note together with its lines. The constructor creates every
 * field object before EndConstructor runs. The Initialize steps then queue the customer list, find
 * the stored customer in it, wrap each stored line in a line view model that receives this screen,
 * and build the VAT summary. Removing a line recalculates the totals, the VAT summary and the REP
 * total from the lines that remain. SaveAsync writes the base fields and the customer, adds or
 * updates the credit note, and saves the lines under the returned identifier only when that
 * succeeds.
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
    /// Edit screen of a customer credit note: a financial one (Financier) or a customer return.
    /// It holds the customer, the credit note's own fields and its lines. The lines find this
    /// screen through the bypass service; they read the customer and date, and ask it to add up
    /// the totals, the VAT summary and the eco-contribution (REP) whenever one of them changes.
    /// </summary>
    public partial class Avoir_ClientEditItemViewModel : BaseAvoirEditItemViewModel<Avoir_Client>
    {
        #region Properties
        /// <summary>
        /// True for a financial credit note, false for a customer return.
        /// </summary>
        public bool Financier { get; set; }

        /// <summary>
        /// Each field is a VerificationField object created in the constructor. Code reads and
        /// writes its Value, and Initialize_5_VerificationRules attaches its checks.
        /// </summary>
        [Reactive] public VerificationField<Vue_Client_List> Client { get; set; }
        [Reactive] public VerificationField<long?> RFA { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Affectation_RFA { get; set; }
        [Reactive] public VerificationField<string> Numero_Retour { get; set; }
        [Reactive] public VerificationField<bool?> Ne_Pas_Envoye { get; set; }
        [Reactive] public VerificationField<double?> REP_TOTAL { get; set; }

        /// <summary>
        /// The lines shown in the grid. Initialize_2_NNAsync swaps in a new list, and the setter is
        /// Reactive, so bindings follow the new instance.
        /// </summary>
        [Reactive] public BindingList<Avoir_Contenu_ClientItemViewModel> Avoir_Contenu_Clients { get; set; } = new BindingList<Avoir_Contenu_ClientItemViewModel>();
        [Reactive] public Avoir_Contenu_ClientItemViewModel Avoir_Contenu_Clients_Selected { get; set; }
        /// <summary>
        /// Lines taken out of the grid are kept here until SaveAsync, which deletes the ones that
        /// were already stored (Identifiant not 0).
        /// </summary>
        [Reactive] public List<Avoir_Contenu_ClientItemViewModel> Avoir_Contenu_Clients_Removed { get; set; } = new List<Avoir_Contenu_ClientItemViewModel>();

        [Reactive] public List<Vue_Client_List> List_Client { get; set; }

        public ReactiveCommand<object, Unit> AddAvoir_Contenu_ClientCommand { get; private set; }
        public ReactiveCommand<object, Unit> RemoveAvoir_Contenu_ClientCommand { get; private set; }
        #endregion

        /// <summary>
        /// With financier left at false the screen edits a customer return. The base receives the
        /// create and update title keys and identifierFromAnotherModule.
        /// </summary>
        public Avoir_ClientEditItemViewModel(Avoir_Client item = null, bool financier = false, string identifierFromAnotherModule = null)
            : base(item, ResourceKeys.Avoir_Client_Edit_Title_Create, ResourceKeys.Avoir_Client_Edit_Title_Update, identifierFromAnotherModule)
        {
            this.Financier = financier;
            Client = new();
            RFA = new();
            Date_Affectation_RFA = new();
            Numero_Retour = new();
            Ne_Pas_Envoye = new();
            REP_TOTAL = new();
            // All field objects are created above, so they already exist when EndConstructor runs.
            EndConstructor();
        }

        #region Bypass and commands
        public override void SetByPassService()
        {
            // Registers a lambda that returns this screen under this class's own key. Unlike the
            // supplier screen, it does not also register under the shared Avoir key.
            ByPassService_WithReturn.Current.Initialize(ByPassService_WithReturn_Keys.Avoir_ClientEditItemViewModel, () => this);
        }

        protected override void InitializeMoreCommands()
        {
            base.InitializeMoreCommands();
            // A new line view model is handed this screen directly, just as the lines built in
            // Initialize_2_NNAsync are.
            AddAvoir_Contenu_ClientCommand = Command.Create<object>(x => Avoir_Contenu_Clients.Add(new Avoir_Contenu_ClientItemViewModel(null, null, false, this)), this);
            RemoveAvoir_Contenu_ClientCommand = Command.Create<object>(async x =>
            {
                // The selected line moves to Avoir_Contenu_Clients_Removed. The three
                // recalculations below then read only the remaining lines, so each figure drops
                // that line's share.
                Avoir_Contenu_Clients.TryToRemove(Avoir_Contenu_Clients_Selected, Avoir_Contenu_Clients_Removed);
                await RecalculateAvoir_Client_Total();
                await RecalculateRecapitulatifTva();
                await LoadREP();
            }, this);
        }
        #endregion

        #region Totals
        /// <summary>
        /// The credit note totals are the sums of its lines' net, VAT and gross amounts.
        /// </summary>
        public async Task RecalculateAvoir_Client_Total()
        {
            // Task.Delay(0) returns a task that is already complete, so the sums below run at once
            // on the caller's thread.
            await Task.Delay(0);
            // A null amount counts as 0. For example, lines with Prix_Total_HT of 10, null and 5.5
            // give a Total of 15.5, and an empty list gives 0.
            Total.Value = Avoir_Contenu_Clients.Sum(x => x.Prix_Total_HT ?? 0);
            Total_TVA.Value = Avoir_Contenu_Clients.Sum(x => x.Montant_Total_TVA ?? 0);
            Total_TTC.Value = Avoir_Contenu_Clients.Sum(x => x.Prix_Total_TTC ?? 0);
        }

        /// <summary>
        /// One summary row per VAT rate of the lines: its label, rate and the VAT amount of the
        /// lines at that rate.
        /// </summary>
        public async Task RecalculateRecapitulatifTva()
        {
            await Task.Delay(0);
            // The group key holds both the label and the rate. Two lines at 20 with VAT of 2 and 3
            // give one row of 5, while the same rate under two labels gives two rows.
            Recapitulatif_TVA = Avoir_Contenu_Clients
                .GroupBy(x => new { x.TVA_Libelle, x.TVA_Valeur })
                .Select(g => new BaseFactureTvaRecapItem(g.Key.TVA_Libelle, g.Key.TVA_Valeur, g.Sum(x => x.Montant_Total_TVA ?? 0)))
                .AsBindingList();
        }

        /// <summary>
        /// The credit note's eco-contribution is the sum of its lines' contribution.
        /// </summary>
        public async Task LoadREP()
        {
            await Task.Delay(0);
            // A line whose REP_TOTAL is null adds 0, so a credit note without lines ends at 0.
            REP_TOTAL.Value = Avoir_Contenu_Clients.Sum(x => x.REP_TOTAL ?? 0);
        }
        #endregion

        #region Initialize
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // The loader is queued rather than awaited here. Initialize_1_FKAsync later reads
            // List_Client to resolve the customer.
            AddLoadListTask(async () => List_Client = (await DataAccessService.Current.ClientDataStore.GetViewItemsAsync(false)).ToList());
        }

        public override async Task Initialize_1_FKAsync(Avoir_Client item)
        {
            await base.Initialize_1_FKAsync(item);

            // The lookup compares the customer identifier stored on the credit note. When there is
            // no item, or the list is not loaded, nothing matches and the field is set to null.
            Client.Value = List_Client?.FirstOrDefault(x => x.Identifiant == item?.Client);
        }

        public override async Task Initialize_2_NNAsync(Avoir_Client item)
        {
            await base.Initialize_2_NNAsync(item);

            // When the data store returns null, the screen gets an empty list of lines.
            Avoir_Contenu_Clients = ((await DataAccessService.Current.Avoir_ClientDataStore.GetDetails_Avoir_ClientAsync(item)) ?? new List<Vue_Avoir_Contenu_Client_List>())
                .Select(x => new Avoir_Contenu_ClientItemViewModel(x, null, false, this)).AsBindingList();
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Avoir_Client item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);

            // Only the VAT summary is rebuilt here, from the lines loaded in Initialize_2_NNAsync.
            await RecalculateRecapitulatifTva();
        }

        public override async Task Initialize_5_VerificationRules(Avoir_Client item)
        {
            await base.Initialize_5_VerificationRules(item);

            // A credit note without a customer fails verification.
            Client.ResetVerificationRule(x => Verifications.Object.NotNull(x));
        }
        #endregion

        #region Save
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            await SaveBaseAsync();
            // SaveBaseAsync runs before this line. When no customer is chosen, 0 is stored.
            toAddOrUpdate.Client = Client.Value?.Identifiant ?? 0;

            // IsEditing chooses update or add. Item1 reports success and Item2 is used as the
            // credit note's identifier.
            var result = IsEditing
                ? await DataAccessService.Current.Avoir_ClientDataStore.UpdateEntityAsync(toAddOrUpdate)
                : await DataAccessService.Current.Avoir_ClientDataStore.AddEntityAsync(toAddOrUpdate);

            if (result.Item1)
            {
                long identifiant = result.Item2;
                // AfterSaveItemAsync runs before the lines are saved. The line save then takes
                // three sets: new lines (Identifiant 0), stored lines, and removed lines that had
                // been stored. Each line gets its Avoir_Client set to the new identifier.
                await AfterSaveItemAsync(identifiant);
                // Lines without an article are not saved.
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Avoir_Contenu_ClientItemViewModel, Avoir_Contenu_Client, Vue_Avoir_Contenu_Client_List>(
                    Avoir_Contenu_Clients.Where(x => x.Identifiant == 0 && (x.Article ?? 0) != 0), Avoir_Contenu_Clients.Where(x => x.Identifiant != 0), Avoir_Contenu_Clients_Removed.Where(x => x.Identifiant != 0),
                    DataAccessService.Current.Avoir_Contenu_ClientDataStore, x => x.Avoir_Client = identifiant);
            }

            // The value returned is the credit note's own add or update result; saving the lines
            // does not change it.
            return result;
        }
        #endregion
    }
}
