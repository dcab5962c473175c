/*
 * Holds one fee line of a sales contract detail as a reactive row and keeps its amount in step
 * with its fee type and value. The parent detail comes from the constructor or, in the
 * parameterless one, from the bypass service. Initialization loads the fee type list, resolves the
 * selected type from the item's id and fills the type flags. After that, subscriptions keep the
 * type id and flags in step with the selection. They also recompute Montant from Type_Valeur and
 * Valeur, and ask the parent to recompute its fees whenever Montant changes.
 */
using SelvoFen.App.DataStores;
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Interop;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{

    public class FAFItemViewModel : ObservableItemViewModel<Vue_FAF_List, FAF>
    {

        // CONSTRUCTORS & DESTRUCTORS ------------------------------

        private Detail_Contrat_VenteItemViewModel detailParent;

        public FAFItemViewModel() : base()
        {
            // If no edit view model is registered under this key, or it has no selected content,
            // the null-conditional leaves detailParent null.
            this.detailParent = Services.ByPassService_WithReturn.Current.Get<Contrat_VenteEditItemViewModel>(Services.ByPassService_WithReturn_Keys.Contrat_Vente_Detail_FAF_Item_ArticleParent_InList)?.Contrat_Vente_Contenu_Selectionne;

            EndConstructor();
        }
        /// <summary>
        ///     Constructeur
        /// </summary>
        public FAFItemViewModel(Detail_Contrat_VenteItemViewModel parent) : base()
        {
            this.detailParent = parent;

            EndConstructor();
        }

        /// <summary>
        ///     Constructeur
        /// </summary>
        public FAFItemViewModel(Detail_Contrat_VenteItemViewModel parent, Vue_FAF_List item) : base(item)
        {
            this.detailParent = parent;

            EndConstructor();
        }

        // PROPERTIES ----------------------------------------------

        #region ---------- FAF

        [Reactive] public long Identifiant { get; set; }
        [Reactive] public long Type_FAF { get; set; }
        [Reactive] public long Detail_Contrat_Vente { get; set; }
        [Reactive] public double? Valeur { get; set; }
        [Reactive] public bool Type_Valeur { get; set; }
        [Reactive] public double? Montant { get; set; }
        [Reactive] public string Description { get; set; }
        [Reactive] public string MappedInformation_Type_FAF { get; set; }
        [Reactive][Hide(true)] public bool MappedInformation_Type_FAF_IsAssurance { get; set; }
        [Reactive][Hide(true)] public bool MappedInformation_Type_FAF_IsFretMaritime { get; set; }
        [Reactive][Hide(true)] public bool MappedInformation_Type_FAF_IsTransportUsinePortO { get; set; }
        [Reactive][Hide(true)] public bool MappedInformation_Type_FAF_IsTransport_Supp { get; set; }
        [Reactive][Hide(true)] public bool MappedInformation_Type_FAF_IsREP { get; set; }

        /// <summary>
        /// The bound selection object, while Type_FAF holds only its id; the Type_FAF_Selected
        /// subscription copies one into the other.
        /// </summary>
        [Reactive] public Vue_Type_FAF_List Type_FAF_Selected { get; set; } = null;
        [Reactive] public List<Vue_Type_FAF_List> ListType_FAF { get; set; }

        #endregion ---------- FAF

        // METHODS ---------------------------------------------------

        /// <summary>
        /// Méthode de chargement des listes propres à l'élément
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // Uses the type list cached on the parent's contract when there is one, so rows do not
            // each query the store; otherwise it reads the data store.
            var listTask_ListType_FAF_List = detailParent?.contratAssocie?.forChildrenToOptimize_ListType_FAF ?? (await Services.DataAccessService.Current.Type_FAFDataStore.GetViewItemsAsync(false));

            ListType_FAF = listTask_ListType_FAF_List.ToList();
        }

        /// <summary>
        /// Méthode de chargement des lstes depuis les id ref.
        /// </summary>
        public override async Task Initialize_1_FKAsync(Vue_FAF_List item)
        {
            await base.Initialize_1_FKAsync(item);

            // Needs ListType_FAF loaded first, or FirstOrDefault is called on null; a null item
            // looks up id 0, and no match leaves the selection null with every flag false.
            Type_FAF_Selected = ListType_FAF.FirstOrDefault(x => x.Identifiant == (item?.Type_FAF ?? 0));

            await LoadMappedAsync();
        }

        /// <summary>
        ///     Initialize les valeurs NN de la collection
        ///         => Avant l'initialisation des WhenAny.
        /// </summary>
        public override async Task Initialize_2_NNAsync(Vue_FAF_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }

        /// <summary>
        ///     Initialize les WhenAny de la classe.
        /// </summary>
        public override async Task Initialize_3_WhenAnyAsync(Vue_FAF_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);

            //  SELECTED TYPE_FAF change
            this.WhenAnyValue(x => x.Type_FAF_Selected).Skip(1).Subscribe(async x =>
            {
                this.Type_FAF = x?.Identifiant ?? 0;

                await LoadMappedAsync();
            });

            // Either property changing recomputes Montant, and that feeds the Montant subscription
            // below.
            this.WhenAnyValue(x => x.Type_Valeur, x => x.Valeur)
                .Skip(1)
                .Subscribe(async x => await RecalculMontants(x.Item1, x.Item2));

            //  Recalcul des FAF du détail parent
            this.WhenAnyValue(x => x.Montant).Skip(1).Subscribe(async x =>
            {
                if (detailParent != null)
                {
                    await detailParent.RecalculateFAF_Change();
                }
            });
        }

        /// <summary>
        ///     Méthode d'initialisation propres à l'entité associé
        ///         => Faire des initialisations après l'initialisation des méthodes WhenAny
        /// </summary>
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_FAF_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }

        public async Task LoadMappedAsync()
        {
            this.MappedInformation_Type_FAF_IsAssurance = Type_FAF_Selected?.IsAssurance ?? false;
            this.MappedInformation_Type_FAF_IsFretMaritime = Type_FAF_Selected?.IsFretMaritime ?? false;
            this.MappedInformation_Type_FAF_IsTransportUsinePortO = Type_FAF_Selected?.IsTransportUsinePortO ?? false;
            this.MappedInformation_Type_FAF_IsTransport_Supp = Type_FAF_Selected?.IsTransport_Supp ?? false;
            this.MappedInformation_Type_FAF_IsREP = Type_FAF_Selected?.IsREP ?? false;
        }

        public async Task RecalculMontants()
        {
            await RecalculMontants(this.Type_Valeur, this.Valeur);
        }

        public async Task RecalculMontants(bool? type_valeur, double? valeur)
        {
            await Task.Delay(0);

            if (type_valeur != null && type_valeur == true)
            {
                // Percentage mode: with Prix_Achat 200 and Valeur 5, Montant = 200 * (5 / 100) =
                // 10; with no parent or no Valeur it is 0.
                Montant = (detailParent?.Prix_Achat ?? 0) * ((valeur ?? 0) / 100);
            }
            else
            {
                // Fixed mode copies Valeur as the amount, null included.
                Montant = valeur;
            }
        }
    }
}
