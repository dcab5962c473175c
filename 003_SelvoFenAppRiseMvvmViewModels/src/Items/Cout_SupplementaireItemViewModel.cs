/*
 * Item view model for one supplementary cost attached to a sale-contract detail line. Each
 * constructor sets the parent detail before EndConstructor, either from the argument or from the
 * contract edit view model registered in ByPassService_WithReturn. The numbered Initialize_
 * overrides load the cost types, preselect the item's type and wire reactive subscriptions.
 * Editing Type_Valeur or Valeur recomputes Montant, and a change to Montant asks the parent detail
 * to recalculate its supplementary costs.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Cout_SupplementaireItemViewModel : ObservableItemViewModel<Vue_Cout_Supplementaire_List, Cout_Supplementaire>
    {
        #region Constructor

        /// <summary>
        /// May stay null when the parameterless constructor finds nothing registered, so every use
        /// below guards against null.
        /// </summary>
        private Detail_Contrat_VenteItemViewModel detailParent;

        //Constructeur pour les listes
        public Cout_SupplementaireItemViewModel()
            : base()
        {
            // Takes the selected content line of the contract edit view model stored under this
            // view model's key; with nothing stored, the parent stays null.
            detailParent = ByPassService_WithReturn.Current.Get<Contrat_VenteEditItemViewModel>(ByPassService_WithReturn_Keys.Cout_SupplementaireItemViewModel)?.Contrat_Vente_Contenu_Selectionne;
            EndConstructor();
        }

        //Constructeur instance pour la liste parent
        public Cout_SupplementaireItemViewModel(Detail_Contrat_VenteItemViewModel parent)
            : base()
        {
            detailParent = parent;
            EndConstructor();
        }

        public Cout_SupplementaireItemViewModel(Detail_Contrat_VenteItemViewModel parent, Vue_Cout_Supplementaire_List item)
            : base(item)
        {
            detailParent = parent;
            EndConstructor();
        }

        #endregion Constructor

        #region Proprietes

        [Reactive]
        public long Identifiant { get; set; }

        [Reactive]
        public long Type_Cout_Supplementaire { get; set; }

        [Reactive]
        public long Detail_Contrat_Vente { get; set; }

        [Reactive]
        public double? Valeur { get; set; }

        [Reactive]
        public bool? Type_Valeur { get; set; }

        [Reactive]
        public double? Montant { get; set; }

        [Reactive]
        public string Description { get; set; }

        [Reactive]
        public string MappedInformation_Type_Cout_Supplementaire { get; set; }

        [Reactive]
        public Vue_Type_Cout_Supplementaire_List Type_Cout_Supplementaire_Selected { get; set; }

        [Reactive]
        public List<Vue_Type_Cout_Supplementaire_List> ListType_Cout_Supplementaire { get; set; }

        #endregion Proprietes

        #region Initialize

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync().ConfigureAwait(true);
            // Reuses the parent contract's cached list of cost types when one is reachable, and
            // otherwise loads every type view item from the data store.
            ListType_Cout_Supplementaire = detailParent?.contratAssocie?.forChildrenToOptimize_ListType_Cout_Supplementaire?.ToList() ?? (await DataAccessService.Current.Type_Cout_SupplementaireDataStore.GetViewItemsAsync().ConfigureAwait(true)).ToList();
        }

        public override async Task Initialize_1_FKAsync(Vue_Cout_Supplementaire_List item)
        {
            await base.Initialize_1_FKAsync(item).ConfigureAwait(true);

            // The item is cast to Cout_Supplementaire. A null item gives 0, which matches only a
            // type whose Identifiant is 0.
            Type_Cout_Supplementaire_Selected = ListType_Cout_Supplementaire.FirstOrDefault(x => x.Identifiant == (((Cout_Supplementaire)item)?.Type_Cout_Supplementaire ?? 0));
        }

        public override async Task Initialize_2_NNAsync(Vue_Cout_Supplementaire_List item)
        {
            await base.Initialize_2_NNAsync(item).ConfigureAwait(true);
        }

        public override async Task Initialize_3_WhenAnyAsync(Vue_Cout_Supplementaire_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item).ConfigureAwait(true);

            #region Valeurs

            // Skip(1) drops the current value that WhenAnyValue emits on subscribing, so only
            // later selections write the foreign key. Clearing the selection writes 0.
            this.WhenAnyValue(x => x.Type_Cout_Supplementaire_Selected).Skip(1).Subscribe(x =>
            {
                Type_Cout_Supplementaire = x?.Identifiant ?? 0;
            });

            // Both values are watched together, so a change to either one recomputes Montant from
            // the current pair.
            this.WhenAnyValue(x => x.Type_Valeur, x => x.Valeur).Skip(1).Subscribe(async x =>
            {
                await RecalculMontants(x.Item1, x.Item2);
            });

            this.WhenAnyValue(x => x.Montant).Skip(1).Subscribe(async x =>
            {
                if (detailParent != null)
                {
                    await detailParent.RecalculateCout_Supp_Change();
                }
            });


            #endregion Valeurs
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Cout_Supplementaire_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item).ConfigureAwait(true);
        }

        #endregion Initialize

        #region Custom Methods

        public async Task RecalculMontants()
        {
            await RecalculMontants(Type_Valeur, Valeur);
        }

        /// <summary>
        /// A null type gives 0, true treats valeur as a percentage of the parent's Prix_Achat, and
        /// false uses valeur as a fixed amount. For example, true with valeur 10 and Prix_Achat 250
        /// gives 250 × 0.10 = 25.
        /// </summary>
        public async Task RecalculMontants(bool? type_valeur, double? valeur)
        {

            if (type_valeur == null)
            {
                Montant = 0;
            }
            else if (type_valeur == true)
            {
                Montant = (detailParent?.Prix_Achat ?? 0) * ((valeur ?? 0) / 100);
            }
            else
            {
                Montant = valeur;
            }
        }

        /// <summary>
        /// The markup is computed only when Type_Valeur is null, and a null or zero price gives 0.
        /// For example, price 90 with Valeur 10 gives 90 / 0.9 − 90 = 10, with values rounded to 3
        /// decimals.
        /// </summary>
        public double CalculPourcentagePrixNetNet(double? prix_net_net)
        {

            if (Type_Valeur != null)
            {
                return 0;
            }
            else
            {
                prix_net_net = prix_net_net ?? 0;
                return (prix_net_net ?? 0) == 0 ? 0 : Math.Round((Math.Round(prix_net_net ?? 0, 3) / ((100 - (Valeur ?? 0)) / 100)) - Math.Round(prix_net_net ?? 0, 3), 3);
            }
        }

        #endregion Custom Methods
    }
}
