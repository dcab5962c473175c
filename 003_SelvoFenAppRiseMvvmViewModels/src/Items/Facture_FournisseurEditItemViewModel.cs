/*
 * Edits a supplier invoice for goods and its lines, and registers itself under two bypass keys,
 * one for the lines and one for the supplier-invoice reporting. Loading fills the supplier and
 * VAT-rate lists, picks both by the invoice's identifiers, builds the lines with this screen as
 * their parent, then computes the totals and the VAT summary once. A single method,
 * RecalculateFacture_Fournisseur_Total, sets the three totals and rebuilds the summary together,
 * and the remove command also runs it. Saving writes the invoice with its supplier and rate, then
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
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Edit screen of a supplier invoice for goods: the supplier, its VAT rate and the invoice's
    /// own fields, and its lines. The lines find this screen through the bypass service; they
    /// read the supplier and rate and ask it to add up the totals when one of them changes.
    /// </summary>
    public partial class Facture_FournisseurEditItemViewModel : BaseFactureEditItemViewModel<Facture_Fournisseur>
    {
        #region Properties
        [Reactive] public VerificationField<Vue_Fournisseur_List> Fournisseur { get; set; }
        [Reactive] public VerificationField<Vue_Taux_TVA_List> Taux_TVA { get; set; }
        [Reactive] public VerificationField<string> Numero_Fournisseur { get; set; }
        [Reactive] public VerificationField<string> Numero_Interne { get; set; }
        [Reactive] public VerificationField<double?> Valeur_Euro_Devise { get; set; }
        [Reactive] public VerificationField<bool> IsFactureTransport { get; set; }
        [Reactive] public VerificationField<double?> Indexation_Gasoil { get; set; }
        [Reactive] public VerificationField<double?> Escompte { get; set; }

        [Reactive] public BindingList<Detail_Facture_FournisseurItemViewModel> Detail_Facture_Fournisseurs { get; set; } = new BindingList<Detail_Facture_FournisseurItemViewModel>();
        [Reactive] public Detail_Facture_FournisseurItemViewModel Detail_Facture_Fournisseurs_Selected { get; set; }
        [Reactive] public List<Detail_Facture_FournisseurItemViewModel> Detail_Facture_Fournisseurs_Removed { get; set; } = new List<Detail_Facture_FournisseurItemViewModel>();

        [Reactive] public List<Vue_Fournisseur_List> List_Fournisseur { get; set; }
        [Reactive] public List<Vue_Taux_TVA_List> List_Taux_TVA { get; set; }

        public ReactiveCommand<object, Unit> AddDetail_Facture_FournisseurCommand { get; private set; }
        public ReactiveCommand<object, Unit> RemoveDetail_Facture_FournisseurCommand { get; private set; }
        #endregion

        public Facture_FournisseurEditItemViewModel(Facture_Fournisseur item = null, string identifierFromAnotherModule = null)
            : base(item, ResourceKeys.Detail_Facture_Fournisseur_Edit_Title_Create, ResourceKeys.Detail_Facture_Fournisseur_Edit_Title_Update, identifierFromAnotherModule)
        {
            Fournisseur = new();
            Taux_TVA = new();
            Numero_Fournisseur = new();
            Numero_Interne = new();
            Valeur_Euro_Devise = new();
            // Invoices created on this screen start as not transport.
            IsFactureTransport = new(false);
            Indexation_Gasoil = new();
            Escompte = new();
            EndConstructor();
        }

        #region Bypass and commands
        public override void SetByPassService()
        {
            // Both keys return this same instance, so the lines and the reporting reach the same
            // screen.
            ByPassService_WithReturn.Current.Initialize(ByPassService_WithReturn_Keys.Facture_FournisseurEditItemViewModel_Detail, () => this);
            ByPassService_WithReturn.Current.Initialize(ByPassService_WithReturn_Keys.Reporting_Facture_Fournisseurs, () => this);
        }

        protected override void InitializeMoreCommands()
        {
            base.InitializeMoreCommands();
            // A new line gets no source row and this screen as its parent. No recalculation runs
            // on add.
            AddDetail_Facture_FournisseurCommand = Command.Create<object>(x => Detail_Facture_Fournisseurs.Add(new Detail_Facture_FournisseurItemViewModel(null, null, this)), this);
            RemoveDetail_Facture_FournisseurCommand = Command.Create<object>(async x =>
            {
                // The removed line goes to the removed list, so that SaveAsync deletes it if it
                // was stored. The single recalculation then refreshes the totals and the VAT
                // summary together.
                Detail_Facture_Fournisseurs.TryToRemove(Detail_Facture_Fournisseurs_Selected, Detail_Facture_Fournisseurs_Removed);
                await RecalculateFacture_Fournisseur_Total();
            }, this);
        }
        #endregion

        #region Totals
        /// <summary>
        /// The invoice totals are the sums of its lines' net, VAT and gross amounts, and the VAT
        /// summary gives the VAT of the lines per rate.
        /// </summary>
        public async Task RecalculateFacture_Fournisseur_Total()
        {
            // The delay task has already completed, so the method runs synchronously.
            await Task.Delay(0);
            // A null amount counts as 0, so net amounts 50, 25 and null give 75.
            Total.Value = Detail_Facture_Fournisseurs.Sum(x => x.Total ?? 0);
            Total_TVA.Value = Detail_Facture_Fournisseurs.Sum(x => x.Total_TVA ?? 0);
            Total_TTC.Value = Detail_Facture_Fournisseurs.Sum(x => x.Total_TTC ?? 0);
            // Lines are grouped on the label and rate pair, and the summary list is replaced on
            // each call.
            Recapitulatif_TVA = Detail_Facture_Fournisseurs
                .GroupBy(x => new { x.TVA_Libelle, x.TVA_Valeur })
                .Select(g => new BaseFactureTvaRecapItem(g.Key.TVA_Libelle, g.Key.TVA_Valeur, g.Sum(x => x.Total_TVA ?? 0)))
                .AsBindingList();
        }
        #endregion

        #region Initialize
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // Both queries go through AddLoadListTask, and Initialize_1_FKAsync looks up in their
            // results.
            AddLoadListTask(async () => List_Fournisseur = (await DataAccessService.Current.FournisseurDataStore.GetViewItemsAsync(false)).ToList());
            AddLoadListTask(async () => List_Taux_TVA = (await DataAccessService.Current.Taux_TVADataStore.GetViewItemsAsync(false)).ToList());
        }

        public override async Task Initialize_1_FKAsync(Facture_Fournisseur item)
        {
            await base.Initialize_1_FKAsync(item);

            // Each lookup gives null when there is no item, when the identifier is absent or when
            // the list is not loaded. Taux_TVA stays null for an invoice with no rate.
            Fournisseur.Value = List_Fournisseur?.FirstOrDefault(x => x.Identifiant == item?.Fournisseur);
            Taux_TVA.Value = List_Taux_TVA?.FirstOrDefault(x => x.Identifiant == item?.Taux_TVA);
        }

        public override async Task Initialize_2_NNAsync(Facture_Fournisseur item)
        {
            await base.Initialize_2_NNAsync(item);

            // Each stored line is wrapped with this screen as its parent. A null answer gives an
            // empty collection.
            Detail_Facture_Fournisseurs = ((await DataAccessService.Current.Facture_FournisseurDataStore.GetDetails_Facture_FournisseurAsync(item)) ?? new List<Vue_Detail_Facture_Fournisseur_List>())
                .Select(x => new Detail_Facture_FournisseurItemViewModel(x, null, this)).AsBindingList();
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Facture_Fournisseur item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);

            // Runs once the lines are loaded, so the totals and the summary show the sums of the
            // stored lines.
            await RecalculateFacture_Fournisseur_Total();
        }

        public override async Task Initialize_5_VerificationRules(Facture_Fournisseur item)
        {
            await base.Initialize_5_VerificationRules(item);

            // A supplier is required for verification; the VAT rate is not.
            Fournisseur.ResetVerificationRule(x => Verifications.Object.NotNull(x));
        }
        #endregion

        #region Save
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            await SaveBaseAsync();
            // A missing supplier is written as 0, while a missing rate is written as null.
            toAddOrUpdate.Fournisseur = Fournisseur.Value?.Identifiant ?? 0;
            toAddOrUpdate.Taux_TVA = Taux_TVA.Value?.Identifiant;

            // IsEditing picks update or insert, and Item2 is the invoice identifier on success.
            var result = IsEditing
                ? await DataAccessService.Current.Facture_FournisseurDataStore.UpdateEntityAsync(toAddOrUpdate)
                : await DataAccessService.Current.Facture_FournisseurDataStore.AddEntityAsync(toAddOrUpdate);

            // On failure, the lines and AfterSaveItemAsync are left untouched.
            if (result.Item1)
            {
                long identifiant = result.Item2;
                // The lines follow in three sets, each tagged with the invoice identifier: new
                // lines with an article are added, stored lines are updated, and removed stored
                // lines are deleted.
                await AfterSaveItemAsync(identifiant);
                // Lines without an article are not saved.
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Detail_Facture_FournisseurItemViewModel, Detail_Facture_Fournisseur, Vue_Detail_Facture_Fournisseur_List>(
                    Detail_Facture_Fournisseurs.Where(x => x.Identifiant == 0 && (x.Article ?? 0) != 0), Detail_Facture_Fournisseurs.Where(x => x.Identifiant != 0), Detail_Facture_Fournisseurs_Removed.Where(x => x.Identifiant != 0),
                    DataAccessService.Current.Detail_Facture_FournisseurDataStore, x => x.Facture_Fournisseur = identifiant);
            }

            // The result reflects only the write of the invoice itself.
            return result;
        }
        #endregion
    }
}
