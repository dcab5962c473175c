/*
 * Builds and saves a supplier credit note together with its lines. The Initialize steps queue the
 * supplier and VAT rate lists, find the stored supplier and rate in them, wrap the stored lines,
 * and compute the totals and VAT summary. RecalculateAvoir_Fournisseur_Total is the single place
 * that updates all of these figures. Removing a line calls it, and SaveAsync calls it again before
 * anything is written. After the credit note is added or updated successfully, its lines are saved
 * under the returned identifier.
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
    /// Edit screen of a supplier credit note: the supplier, its VAT rate, the credit note's own
    /// fields and its lines. The lines find this screen through the bypass service; they read the
    /// supplier, rate and VAT rates from it.
    /// </summary>
    public partial class Avoir_FournisseurEditItemViewModel : BaseAvoirEditItemViewModel<Avoir_Fournisseur>
    {
        #region Properties
        /// <summary>
        /// Fournisseur is the only field given a verification rule in
        /// Initialize_5_VerificationRules. Taux_TVA may stay empty.
        /// </summary>
        [Reactive] public VerificationField<Vue_Fournisseur_List> Fournisseur { get; set; }
        [Reactive] public VerificationField<Vue_Taux_TVA_List> Taux_TVA { get; set; }
        [Reactive] public VerificationField<string> Numero_Interne { get; set; }
        [Reactive] public VerificationField<string> Numero_Fournisseur { get; set; }
        [Reactive] public VerificationField<double?> Valeur_Euro_Devise { get; set; }
        [Reactive] public VerificationField<double?> Indexation_Gasoil { get; set; }
        [Reactive] public VerificationField<double?> Escompte { get; set; }
        [Reactive] public VerificationField<long?> Ristourne_Fournisseur { get; set; }

        /// <summary>
        /// Replaced as a whole by Initialize_2_NNAsync. The Reactive setter tells bindings about
        /// the new list.
        /// </summary>
        [Reactive] public BindingList<Avoir_Contenu_FournisseurItemViewModel> Avoir_Contenu_Fournisseurs { get; set; } = new BindingList<Avoir_Contenu_FournisseurItemViewModel>();
        [Reactive] public Avoir_Contenu_FournisseurItemViewModel Avoir_Contenu_Fournisseurs_Selected { get; set; }
        /// <summary>
        /// Holds the lines removed from the grid. Only those that were already stored (Identifiant
        /// not 0) are deleted at save.
        /// </summary>
        [Reactive] public List<Avoir_Contenu_FournisseurItemViewModel> Avoir_Contenu_Fournisseurs_Removed { get; set; } = new List<Avoir_Contenu_FournisseurItemViewModel>();

        [Reactive] public List<Vue_Fournisseur_List> List_Fournisseur { get; set; }
        [Reactive] public List<Vue_Taux_TVA_List> List_Taux_TVA { get; set; }

        public ReactiveCommand<object, Unit> AddAvoir_Contenu_FournisseurCommand { get; private set; }
        public ReactiveCommand<object, Unit> RemoveAvoir_Contenu_FournisseurCommand { get; private set; }
        #endregion

        /// <summary>
        /// Every field object is created before EndConstructor runs.
        /// </summary>
        public Avoir_FournisseurEditItemViewModel(Avoir_Fournisseur item = null, string identifierFromAnotherModule = null)
            : base(item, ResourceKeys.Detail_Avoir_Fournisseur_Edit_Title_Create, ResourceKeys.Detail_Avoir_Fournisseur_Edit_Title_Update, identifierFromAnotherModule)
        {
            Fournisseur = new();
            Taux_TVA = new();
            Numero_Interne = new();
            Numero_Fournisseur = new();
            Valeur_Euro_Devise = new();
            Indexation_Gasoil = new();
            Escompte = new();
            Ristourne_Fournisseur = new();
            EndConstructor();
        }

        #region Bypass and commands
        public override void SetByPassService()
        {
            // The screen registers under two keys, the shared Avoir key and its own
            // Avoir_Fournisseur key, and both return this instance.
            ByPassService_WithReturn.Current.Initialize(ByPassService_WithReturn_Keys.Avoir, () => this);
            ByPassService_WithReturn.Current.Initialize(ByPassService_WithReturn_Keys.Avoir_Fournisseur, () => this);
        }

        protected override void InitializeMoreCommands()
        {
            base.InitializeMoreCommands();
            // A new line is built with no arguments and is not handed this screen. It reaches the
            // screen only through the keys registered above.
            AddAvoir_Contenu_FournisseurCommand = Command.Create<object>(x => Avoir_Contenu_Fournisseurs.Add(new Avoir_Contenu_FournisseurItemViewModel()), this);
            RemoveAvoir_Contenu_FournisseurCommand = Command.Create<object>(async x =>
            {
                // Removing a line only needs one recalculation, because
                // RecalculateAvoir_Fournisseur_Total also rebuilds the VAT summary.
                Avoir_Contenu_Fournisseurs.TryToRemove(Avoir_Contenu_Fournisseurs_Selected, Avoir_Contenu_Fournisseurs_Removed);
                await RecalculateAvoir_Fournisseur_Total();
            }, this);
        }
        #endregion

        #region Totals
        /// <summary>
        /// The credit note totals are the sums of its lines' net, VAT and gross amounts, and the
        /// VAT summary gives the VAT of the lines per rate.
        /// </summary>
        public async Task RecalculateAvoir_Fournisseur_Total()
        {
            // Task.Delay(0) completes at once, so the method runs synchronously.
            await Task.Delay(0);
            // A null amount counts as 0. Lines with Prix_Total_HT of 8 and null give a Total of 8.
            Total.Value = Avoir_Contenu_Fournisseurs.Sum(x => x.Prix_Total_HT ?? 0);
            Total_TVA.Value = Avoir_Contenu_Fournisseurs.Sum(x => x.Montant_Total_TVA ?? 0);
            Total_TTC.Value = Avoir_Contenu_Fournisseurs.Sum(x => x.Prix_Total_TTC ?? 0);
            // Lines are grouped on both label and rate. Lines at one rate with VAT of 1.2 and 0.8
            // give a single row of 2.0.
            Recapitulatif_TVA = Avoir_Contenu_Fournisseurs
                .GroupBy(x => new { x.TVA_Libelle, x.TVA_Valeur })
                .Select(g => new BaseFactureTvaRecapItem(g.Key.TVA_Libelle, g.Key.TVA_Valeur, g.Sum(x => x.Montant_Total_TVA ?? 0)))
                .AsBindingList();
        }
        #endregion

        #region Initialize
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // Both loaders are queued here. Initialize_1_FKAsync depends on the lists they fill.
            AddLoadListTask(async () => List_Fournisseur = (await DataAccessService.Current.FournisseurDataStore.GetViewItemsAsync(false)).ToList());
            AddLoadListTask(async () => List_Taux_TVA = (await DataAccessService.Current.Taux_TVADataStore.GetViewItemsAsync(false)).ToList());
        }

        public override async Task Initialize_1_FKAsync(Avoir_Fournisseur item)
        {
            await base.Initialize_1_FKAsync(item);

            // When there is no item or the list is not loaded, the lookup finds nothing and both
            // fields become null.
            Fournisseur.Value = List_Fournisseur?.FirstOrDefault(x => x.Identifiant == item?.Fournisseur);
            Taux_TVA.Value = List_Taux_TVA?.FirstOrDefault(x => x.Identifiant == item?.Taux_TVA);
        }

        public override async Task Initialize_2_NNAsync(Avoir_Fournisseur item)
        {
            await base.Initialize_2_NNAsync(item);

            // When the data store returns null, the screen gets an empty list of lines.
            Avoir_Contenu_Fournisseurs = ((await DataAccessService.Current.Avoir_FournisseurDataStore.GetDetails_Avoir_FournisseurAsync(item)) ?? new List<Vue_Avoir_Contenu_Fournisseur_List>())
                .Select(x => new Avoir_Contenu_FournisseurItemViewModel(x)).AsBindingList();
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Avoir_Fournisseur item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);

            // Computes the totals and VAT summary from the lines loaded in Initialize_2_NNAsync.
            await RecalculateAvoir_Fournisseur_Total();
        }

        public override async Task Initialize_5_VerificationRules(Avoir_Fournisseur item)
        {
            await base.Initialize_5_VerificationRules(item);

            Fournisseur.ResetVerificationRule(x => Verifications.Object.NotNull(x));
        }
        #endregion

        #region Save
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // The totals and VAT summary are recomputed from the current lines before
            // SaveBaseAsync runs, so anything it reads from them matches those lines.
            await RecalculateAvoir_Fournisseur_Total();
            await SaveBaseAsync();
            // A missing supplier is stored as 0.
            toAddOrUpdate.Fournisseur = Fournisseur.Value?.Identifiant ?? 0;
            // Unlike the supplier, the rate is nullable and stays null when none is chosen.
            toAddOrUpdate.Taux_TVA = Taux_TVA.Value?.Identifiant;

            // IsEditing chooses update or add. Item2 is taken as the saved credit note's
            // identifier.
            var result = IsEditing
                ? await DataAccessService.Current.Avoir_FournisseurDataStore.UpdateEntityAsync(toAddOrUpdate)
                : await DataAccessService.Current.Avoir_FournisseurDataStore.AddEntityAsync(toAddOrUpdate);

            if (result.Item1)
            {
                long identifiant = result.Item2;
                // Runs before the lines are saved. The line save takes new lines, stored lines,
                // and removed lines that had been stored, and sets each line's Avoir_Fournisseur
                // to the new identifier.
                await AfterSaveItemAsync(identifiant);
                // Lines without an article are not saved.
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Avoir_Contenu_FournisseurItemViewModel, Avoir_Contenu_Fournisseur, Vue_Avoir_Contenu_Fournisseur_List>(
                    Avoir_Contenu_Fournisseurs.Where(x => x.Identifiant == 0 && (x.Article ?? 0) != 0), Avoir_Contenu_Fournisseurs.Where(x => x.Identifiant != 0), Avoir_Contenu_Fournisseurs_Removed.Where(x => x.Identifiant != 0),
                    DataAccessService.Current.Avoir_Contenu_FournisseurDataStore, x => x.Avoir_Fournisseur = identifiant);
            }

            // The lines' save does not alter this result.
            return result;
        }
        #endregion
    }
}
