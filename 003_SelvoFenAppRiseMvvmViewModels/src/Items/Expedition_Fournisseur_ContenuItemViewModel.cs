/*
 * Presents one content line of a supplier shipment as an editable reactive view model built from a
 * list-view row. The static loaders fetch rows from the data access service and wrap them. Of the
 * numbered initialization overrides, only the third adds behaviour. It finds the supplier order
 * behind the shipment, loads that order's lines, picks the line of this content and loads the
 * batches of its article. It then subscribes to property changes that keep quantity, packages,
 * pallets, net weight and batch in step. Those subscriptions share the selected order line, the
 * batch list and the DisableAutoCalcul flag, which stops the quantity conversions from feeding
 * back into each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Services;
using System.Threading.Tasks;
using SelvoFen.Entities.Base;
using ReactiveUI;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Expedition_Fournisseur_ContenuItemViewModel : ObservableItemViewModel<Vue_Expedition_Fournisseur_Contenu_List, Expedition_Fournisseur_Contenu>
    {
        /// <summary>
        /// Loads every view row and wraps each one, then keeps only rows whose associated shipment
        /// equals the given identifier; with no identifier every row is kept. Select and Where are
        /// lazy, so the view models are built when the result is enumerated, and each new
        /// enumeration builds new instances.
        /// </summary>
        public static async Task<IEnumerable<Expedition_Fournisseur_ContenuItemViewModel>> GetItemsAsync(long? identifierExpedition_Fournisseur = default)
        {
            return (await DataAccessService.Current.Expedition_Fournisseur_ContenuDataStore.GetViewItemsAsync(false)).Select(x =>
            {
                return new Expedition_Fournisseur_ContenuItemViewModel(x);
            })
            .Where(x =>
            {
                if (identifierExpedition_Fournisseur.HasValue)
                    return x.AssociatedItem.Expedition_Fournisseur == identifierExpedition_Fournisseur;

                return true;
            });
        }

        /// <summary>
        /// Yields null rather than an empty view model when the data store returns no row for the
        /// identifier.
        /// </summary>
        public static async Task<Expedition_Fournisseur_ContenuItemViewModel> GetItemAsync(long identifier)
        {
            Vue_Expedition_Fournisseur_Contenu_List item = await DataAccessService.Current.Expedition_Fournisseur_ContenuDataStore.GetViewItemAsync(identifier);

            return item == null ? null : new Expedition_Fournisseur_ContenuItemViewModel(item);
        }

        /// <summary>
        /// Both constructors create the two lists empty, so they are never null before
        /// initialization replaces them.
        /// </summary>
        public Expedition_Fournisseur_ContenuItemViewModel() : base()
        {
            this.List_Detail_Commande_Fournisseur = new List<Vue_Detail_Commande_Fournisseur_List>();
            this.List_Lot = new List<Vue_Lot_List>();
            EndConstructor();
        }

        public Expedition_Fournisseur_ContenuItemViewModel(Vue_Expedition_Fournisseur_Contenu_List item) : base(item)
        {
            this.List_Detail_Commande_Fournisseur = new List<Vue_Detail_Commande_Fournisseur_List>();
            this.List_Lot = new List<Vue_Lot_List>();
            EndConstructor();
        }

        #region Properties

        long _Identifiant;

        [ReactiveUI.Fody.Helpers.Reactive]
        public long Identifiant
        {
            get { return _Identifiant; }
            set { this.RaiseAndSetIfChanged(ref _Identifiant, value); }
        }

        double? _Quantite;

        [ReactiveUI.Fody.Helpers.Reactive]
        [Attributes.Hide(true)]
        public double? Quantite
        {
            get { return _Quantite; }
            set { this.RaiseAndSetIfChanged(ref _Quantite, value); }
        }

        double? _Quantite_Colis;

        [ReactiveUI.Fody.Helpers.Reactive]
        [Attributes.Hide(true)]
        public double? Quantite_Colis
        {
            get { return _Quantite_Colis; }
            set { this.RaiseAndSetIfChanged(ref _Quantite_Colis, value); }
        }

        double? _Quantite_Palette;

        [ReactiveUI.Fody.Helpers.Reactive]
        [Attributes.Hide(true)]
        public double? Quantite_Palette
        {
            get { return _Quantite_Palette; }
            set { this.RaiseAndSetIfChanged(ref _Quantite_Palette, value); }
        }

        double? _Poid_Net;

        [ReactiveUI.Fody.Helpers.Reactive]
        [Attributes.Hide(true)]
        public double? Poid_Net
        {
            get { return _Poid_Net; }
            set { this.RaiseAndSetIfChanged(ref _Poid_Net, value); }
        }

        string _Lot_Numero;

        [ReactiveUI.Fody.Helpers.Reactive]
        [Attributes.Hide(true)]
        public string Lot_Numero
        {
            get { return _Lot_Numero; }
            set { this.RaiseAndSetIfChanged(ref _Lot_Numero, value); }
        }

        DateTime? _Lot_DLUO;

        [ReactiveUI.Fody.Helpers.Reactive]
        [Attributes.Hide(true)]
        public DateTime? Lot_DLUO
        {
            get { return _Lot_DLUO; }
            set { this.RaiseAndSetIfChanged(ref _Lot_DLUO, value); }
        }

        List<Vue_Detail_Commande_Fournisseur_List> _List_Detail_Commande_Fournisseur;

        [ReactiveUI.Fody.Helpers.Reactive]
        public List<Vue_Detail_Commande_Fournisseur_List> List_Detail_Commande_Fournisseur
        {
            get { return _List_Detail_Commande_Fournisseur; }
            set { this.RaiseAndSetIfChanged(ref _List_Detail_Commande_Fournisseur, value); }
        }

        Vue_Detail_Commande_Fournisseur_List _Detail_Commande_Fournisseur;

        [ReactiveUI.Fody.Helpers.Reactive]
        public Vue_Detail_Commande_Fournisseur_List Detail_Commande_Fournisseur
        {
            get { return _Detail_Commande_Fournisseur; }
            set { this.RaiseAndSetIfChanged(ref _Detail_Commande_Fournisseur, value); }
        }

        List<Vue_Lot_List> _List_Lot;

        [ReactiveUI.Fody.Helpers.Reactive]
        public List<Vue_Lot_List> List_Lot
        {
            get { return _List_Lot; }
            set { this.RaiseAndSetIfChanged(ref _List_Lot, value); }
        }

        long? _Lot;

        [ReactiveUI.Fody.Helpers.Reactive]
        public long? Lot
        {
            get { return _Lot; }
            set { this.RaiseAndSetIfChanged(ref _Lot, value); }
        }

        long? _Expedition_Fournisseur;

        [ReactiveUI.Fody.Helpers.Reactive]
        public long? Expedition_Fournisseur
        {
            get { return _Expedition_Fournisseur; }
            set { this.RaiseAndSetIfChanged(ref _Expedition_Fournisseur, value); }
        }

        long? _Commande_Fournisseur;

        [ReactiveUI.Fody.Helpers.Reactive]
        public long? Commande_Fournisseur
        {
            get { return _Commande_Fournisseur; }
            set { this.RaiseAndSetIfChanged(ref _Commande_Fournisseur, value); }
        }

        string _MappedInformation_Lot;

        [ReactiveUI.Fody.Helpers.Reactive]
        public string MappedInformation_Lot
        {
            get { return _MappedInformation_Lot; }
            set { this.RaiseAndSetIfChanged(ref _MappedInformation_Lot, value); }
        }

        string _MappedInformation_Expedition_Fournisseur;

        [ReactiveUI.Fody.Helpers.Reactive]
        public string MappedInformation_Expedition_Fournisseur
        {
            get { return _MappedInformation_Expedition_Fournisseur; }
            set { this.RaiseAndSetIfChanged(ref _MappedInformation_Expedition_Fournisseur, value); }
        }


        /// <summary>
        /// True only while the Quantite subscription writes the package and pallet counts, so their
        /// own subscriptions do not compute Quantite back from those values.
        /// </summary>
        bool DisableAutoCalcul { get; set; }
        #endregion

        #region Methods
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
        }
        public override async Task Initialize_1_FKAsync(Vue_Expedition_Fournisseur_Contenu_List item)
        {
            await base.Initialize_1_FKAsync(item);
        }
        public override async Task Initialize_2_NNAsync(Vue_Expedition_Fournisseur_Contenu_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }
        /// <summary>
        /// Order matters here: the batch number is set before its subscription so the first
        /// emission resolves Lot and Lot_DLUO for it. The first order line is chosen before the
        /// reload subscription, which skips that first value.
        /// </summary>
        public override async Task Initialize_3_WhenAnyAsync(Vue_Expedition_Fournisseur_Contenu_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);

            Vue_Commande_Fournisseur_List commande = null;

            // A null item means new content: the order is taken from the shipment edit view model
            // registered with the bypass service. It stays null when nothing is registered there
            // or no order is selected.
            if (item == null)
                commande = ByPassService_WithReturn.Current.Get<Expedition_FournisseurEditItemViewModel>(ByPassService_WithReturn_Keys.Expedition_FournisseurEdit_CommandeFournisseur)?.Commande_Fournisseur?.Value;
            else
            {
                // An existing item reaches its order through its shipment, looked up by identifier
                // 0 when it has none. Expedition_Fournisseur becomes null when the shipment is not
                // found.
                Vue_Expedition_Fournisseur_List expeditionFournisseur = await DataAccessService.Current.Expedition_FournisseurDataStore.GetViewItemAsync(item?.Expedition_Fournisseur ?? 0);
                this.Expedition_Fournisseur = expeditionFournisseur?.Identifiant;

                commande = await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemAsync(expeditionFournisseur?.Commande_Fournisseur ?? 0);
            }

            await LoadDetail_Commande_FournisseurAsync(commande);

            // Matches the item's order line by identifier. A new item searches for identifier 0,
            // which normally leaves the selection null.
            Detail_Commande_Fournisseur = List_Detail_Commande_Fournisseur.FirstOrDefault(d => d.Identifiant == (item?.Detail_Commande_Fournisseur ?? 0));

            Vue_Article_List article = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(Detail_Commande_Fournisseur?.Article ?? 0);

            if (article != null)
                this.List_Lot = (await DataAccessService.Current.ArticleDataStore.GetLotsAsync(article)).ToList();
            else
                this.List_Lot = new List<Vue_Lot_List>();

            Lot_Numero = List_Lot.FirstOrDefault(l => l.Identifiant == item?.Lot)?.Numero;

            // WhenAnyValue emits the current value at once, so this also runs immediately. Lot and
            // Lot_DLUO come from the batch with this number and the order line's supplier, or
            // supplier 0 without a line. With no match both become null.
            this.WhenAnyValue(x => x.Lot_Numero)
            .Subscribe(x =>
            {
                this.Lot = List_Lot.FirstOrDefault(l => l.Numero == x && l.Fournisseur == (Detail_Commande_Fournisseur?.Fournisseur ?? 0))?.Identifiant;
                this.Lot_DLUO = List_Lot.FirstOrDefault(l => l.Numero == x && l.Fournisseur == (Detail_Commande_Fournisseur?.Fournisseur ?? 0))?.Date_DLUO;
            });


            // This has no Skip, so it runs at once on the current quantity. Conversion applies
            // when the line is sold by kg or litre, or when there is no line. Example: Quantite
            // 120, PCB_Colis 12 and PCB_UVC_Palette 480 give 10 packages and 0.25 pallets. The net
            // weight is always recomputed; with Poid_Net_UVC 0.5 it is 60, and it is 0 without a
            // line.
            this.WhenAnyValue(x => x.Quantite)
            .Subscribe(x => {
                if (Detail_Commande_Fournisseur?.MappedInformation_Unite_Vente_KG_Litre ?? true)
                {
                    // The package and pallet subscriptions run during these two assignments.
                    // Without the flag they would each rewrite Quantite from a converted value,
                    // re-entering this handler.
                    DisableAutoCalcul = true;
                    this.Quantite_Palette = (x ?? 0) / (Detail_Commande_Fournisseur?.PCB_UVC_Palette ?? 1);
                    this.Quantite_Colis = (x ?? 0) / (Detail_Commande_Fournisseur?.PCB_Colis ?? 1);
                    DisableAutoCalcul = false;
                }

                this.Poid_Net = (x ?? 0) * (Detail_Commande_Fournisseur?.Poid_Net_UVC ?? 0);
            });

            // Skip(1) ignores the initial emission so building the view model does not overwrite
            // Quantite. In the kg or litre case, 10 packages times PCB_Colis 12 set Quantite to
            // 120, and the Quantite handler then re-derives pallets. Otherwise only pallets
            // change, for example 10 packages over PCB_Palette 5 give 2.
            this.WhenAnyValue(x => x.Quantite_Colis)
            .Skip(1)
            .Subscribe(x => {
                if (Detail_Commande_Fournisseur?.MappedInformation_Unite_Vente_KG_Litre ?? true)
                {
                    if (!DisableAutoCalcul)
                        this.Quantite = (x ?? 0) * (Detail_Commande_Fournisseur?.PCB_Colis ?? 1);
                }
                else
                    this.Quantite_Palette = (x ?? 0) / (Detail_Commande_Fournisseur?.PCB_Palette ?? 1);
            });

            // Only the kg or litre case reacts to pallets: 0.5 pallet times PCB_UVC_Palette 480
            // sets Quantite to 240, which recomputes packages under the flag. In the other case a
            // pallet change updates nothing.
            this.WhenAnyValue(x => x.Quantite_Palette)
            .Skip(1)
            .Subscribe(x => {
                if (Detail_Commande_Fournisseur?.MappedInformation_Unite_Vente_KG_Litre ?? true)
                {
                    if (!DisableAutoCalcul)
                        this.Quantite = (x ?? 0) * (Detail_Commande_Fournisseur?.PCB_UVC_Palette ?? 1);
                }
            });

            // Keeps Commande_Fournisseur equal to the selected line's order, including the initial
            // selection, and null when no line is selected.
            this.WhenAnyValue(x => x.Detail_Commande_Fournisseur)
            .Subscribe(x =>
            {
                this.Commande_Fournisseur = x?.Commande_Fournisseur;
            });

            // The first value was loaded above; later order lines reload the batches of their
            // article and resolve the current batch number again.
            this.WhenAnyValue(x => x.Detail_Commande_Fournisseur)
            .Skip(1)
            .Select(x => Observable.FromAsync(() => LoadLotsForDetailAsync(x)))
            .Switch()
            .ObserveOn(RxApp.MainThreadScheduler)
            .Subscribe(lots =>
            {
                // Switch drops the result of a load superseded by a newer selection, and ObserveOn
                // delivers the result on the main thread before properties change. The batch
                // number is kept, and Lot and Lot_DLUO are resolved again against the new list and
                // the new line's supplier.
                this.List_Lot = lots;
                this.Lot = List_Lot.FirstOrDefault(l => l.Numero == Lot_Numero && l.Fournisseur == (Detail_Commande_Fournisseur?.Fournisseur ?? 0))?.Identifiant;
                this.Lot_DLUO = List_Lot.FirstOrDefault(l => l.Numero == Lot_Numero && l.Fournisseur == (Detail_Commande_Fournisseur?.Fournisseur ?? 0))?.Date_DLUO;
            });
        }
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Expedition_Fournisseur_Contenu_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }

        /// <summary>
        /// Public so callers can reload the lines for another order. A null order gives an empty
        /// list instead of a query.
        /// </summary>
        public async Task LoadDetail_Commande_FournisseurAsync(Vue_Commande_Fournisseur_List commande)
        {
            this.List_Detail_Commande_Fournisseur = commande != null ? (await DataAccessService.Current.Commande_FournisseurDataStore.GetDetails_Commande_FournisseurAsync(commande)).ToList() : new List<Vue_Detail_Commande_Fournisseur_List>();
        }

        /// <summary>
        /// Static and free of instance state, so it can run inside Observable.FromAsync. A null
        /// detail or an article that is not found yields an empty list.
        /// </summary>
        private static async Task<List<Vue_Lot_List>> LoadLotsForDetailAsync(Vue_Detail_Commande_Fournisseur_List detail)
        {
            Vue_Article_List article = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(detail?.Article ?? 0);
            return article != null ? (await DataAccessService.Current.ArticleDataStore.GetLotsAsync(article)).ToList() : new List<Vue_Lot_List>();
        }
        #endregion
    }
}
