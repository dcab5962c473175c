/*
 * Drives the edit screen for one inventory: LoadInformations fills the inventory's content rows,
 * the internal movement types, a fresh view of the current inventory, five comparison-error lists
 * wrapped as selectable rows and five default cadence parameters, one awaited call after another.
 * After a save or delete it calls the refresh methods for the current inventory and the error
 * lists, then the base reload. Depot relations open a depot edit view model whose callbacks lead
 * back here: finishing the inventory runs TerminerInventaire, and choosing a content row opens or
 * closes this screen's details popup. The two Func callbacks are set once by the constructor and
 * skipped wherever they are null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Strings;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using SelvoFen.App.Extensions;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class InventaireEditItemViewModel : ObservableEditItemViewModel<Inventaire>
    {
        #region Contructeurs

        /// <summary>
        /// The base receives an id selector, a label selector and two factories that rebuild a lazy
        /// view model from an id by re-reading the view row. The first factory's edit model
        /// finishes by calling TerminerInventaireCommandAsync(false) on itself. The second gets no
        /// callbacks. Both return null when no row comes back. The cast to
        /// BaseDataStoreCloudOnlyRead throws InvalidCastException if the store is of any other
        /// type.
        /// </summary>
        public InventaireEditItemViewModel(Vue_Inventaire_List itemList, Func<object, Task> terminerInventaireAction = null, Func<object, Task> editInventaire_ContenuViewModelAction = null)
            : base(x => x?.Identifiant, x => x?.Libelle,
                  async (id) =>
                  {
                      Vue_Inventaire_List itemSaved = await ((BaseDataStoreCloudOnlyRead<Inventaire, Vue_Inventaire_List>)DataAccessService.Current.InventaireDataStore).GetViewItemAsync(id, false);
                      if (itemSaved != null)
                          return new LazyViewModel<InventaireEditItemViewModel>(() => new InventaireEditItemViewModel(itemSaved,
                              async (edititemvm) => await (edititemvm as InventaireEditItemViewModel).TerminerInventaireCommandAsync(false)), false);
                      return null;
                  },
                  async (id) =>
                  {
                      Vue_Inventaire_List itemSaved = await ((BaseDataStoreCloudOnlyRead<Inventaire, Vue_Inventaire_List>)DataAccessService.Current.InventaireDataStore).GetViewItemAsync(id, false);
                      if (itemSaved != null)
                          return new LazyViewModel<InventaireEditItemViewModel>(() => new InventaireEditItemViewModel(itemSaved, null), false);
                      return null;
                  },
                itemList)
        {
            // While the base constructor runs, both callbacks are still null; they are assigned
            // before OnEditViewModelCreated so that code reached from it can already read them.
            this.TerminerInventaireAction = terminerInventaireAction;
            this.EditInventaire_ContenuViewModelAction = editInventaire_ContenuViewModelAction;

            OnEditViewModelCreated(itemList);
        }


        #endregion

        #region Actions

        /// <summary>
        /// Invoked by TerminerInventaire with this view model as its argument; null means finishing
        /// only closes the popup.
        /// </summary>
        public Func<object, Task> TerminerInventaireAction { get; private set; }
        /// <summary>
        /// Invoked with the clicked relation at the start of
        /// CreateEditRelationViewModelIfNotExistsAsync; null skips that step.
        /// </summary>
        public Func<object, Task> EditInventaire_ContenuViewModelAction { get; private set; }

        #endregion

        #region Propriétés

        /// <summary>
        /// Inventaire contenu
        /// </summary>
        [Reactive] public IEnumerable<Vue_Inventaire_Contenu_List> Inventaire_ContenuListView { get; private set; }

        /// <summary>
        /// Not marked Reactive, so setting it raises no change notification; it stays null until
        /// LoadInformations has run.
        /// </summary>
        public IEnumerable<Vue_Type_Mouvement_Interne_List> Type_Mouvement_InterneListView { get; private set; }

        /// <summary>
        /// Each filter below re-runs Where on every read; reading any of them before
        /// LoadInformations throws ArgumentNullException because the source is still null.
        /// </summary>
        public IEnumerable<Vue_Type_Mouvement_Interne_List> Type_Mouvement_InterneListViewFilterIsRangement
        {
            get
            {
                return this.Type_Mouvement_InterneListView.Where(x => x.IsRangement);
            }
        }

        public IEnumerable<Vue_Type_Mouvement_Interne_List> Type_Mouvement_InterneListViewFilterIsDeplacement
        {
            get
            {
                return this.Type_Mouvement_InterneListView.Where(x => x.IsDeplacement);
            }
        }

        public IEnumerable<Vue_Type_Mouvement_Interne_List> Type_Mouvement_InterneListViewFilterIsCorrection
        {
            get
            {
                return this.Type_Mouvement_InterneListView.Where(x => x.IsCorrection);
            }
        }

        [Reactive] public Vue_Inventaire_List CurrentInventaire { get; set; }

        [Reactive] public IEnumerable<SelectableObject<Comparaison_Inventaire_ErrorLot>> Comparaison_Inventaire_ErrorLotListView { get; private set; }
        /// <summary>
        /// Deferred query over the materialized wrappers, so each enumeration reflects the current
        /// Selected flags; changing a flag raises no notification for this property.
        /// </summary>
        public IEnumerable<SelectableObject<Comparaison_Inventaire_ErrorLot>> Comparaison_Inventaire_ErrorLotListViewFilterSelected
        {
            get
            {
                return this.Comparaison_Inventaire_ErrorLotListView.Where(x => x.Selected);
            }
        }

        [Reactive] public IEnumerable<SelectableObject<Comparaison_Inventaire_ErrorAdresse>> Comparaison_Inventaire_ErrorAdresseListView { get; private set; }
        public IEnumerable<SelectableObject<Comparaison_Inventaire_ErrorAdresse>> Comparaison_Inventaire_ErrorAdresseListViewFilterSelected
        {
            get
            {
                return this.Comparaison_Inventaire_ErrorAdresseListView.Where(x => x.Selected);
            }
        }

        [Reactive] public IEnumerable<SelectableObject<Comparaison_Inventaire_ErrorQuantite>> Comparaison_Inventaire_ErrorQuantiteListView { get; private set; }
        public IEnumerable<SelectableObject<Comparaison_Inventaire_ErrorQuantite>> Comparaison_Inventaire_ErrorQuantiteListViewFilterSelected
        {
            get
            {
                return this.Comparaison_Inventaire_ErrorQuantiteListView.Where(x => x.Selected);
            }
        }

        [Reactive] public IEnumerable<SelectableObject<Comparaison_Inventaire_ErrorPalettePlusExistante>> Comparaison_Inventaire_ErrorPalettePlusExistanteListView { get; private set; }
        public IEnumerable<SelectableObject<Comparaison_Inventaire_ErrorPalettePlusExistante>> Comparaison_Inventaire_ErrorPalettePlusExistanteListViewFilterSelected
        {
            get
            {
                return this.Comparaison_Inventaire_ErrorPalettePlusExistanteListView.Where(x => x.Selected);
            }
        }

        [Reactive] public IEnumerable<SelectableObject<Comparaison_Inventaire_ErrorNouvellePalette>> Comparaison_Inventaire_ErrorNouvellePaletteListView { get; private set; }
        public IEnumerable<SelectableObject<Comparaison_Inventaire_ErrorNouvellePalette>> Comparaison_Inventaire_ErrorNouvellePaletteListViewFilterSelected
        {
            get
            {
                return this.Comparaison_Inventaire_ErrorNouvellePaletteListView.Where(x => x.Selected);
            }
        }

        /// <summary>
        /// Each cadence is read from the parameter store, falling back to ParametreKeyDefaultValues
        /// for the same key when no value is stored.
        /// </summary>
        public int Comparaison_Inventaire_ErrorLot_CadenceDefault { get; private set; }

        public int Comparaison_Inventaire_ErrorAdresse_CadenceDefault { get; private set; }

        public int Comparaison_Inventaire_ErrorQuantite_CadenceDefault { get; private set; }

        public int Comparaison_Inventaire_ErrorPalettePlusExistante_CadenceDefault { get; private set; }

        public int Comparaison_Inventaire_ErrorNouvellePalette_CadenceDefault { get; private set; }

        #endregion

        #region Méthodes BaseViewModel

        /// <summary>
        /// Content rows load before the base reload, and the parameters and lists follow it; every
        /// call is awaited in turn, so a failure stops the later ones and leaves them at their
        /// previous values.
        /// </summary>
        public override async Task LoadInformations()
        {
            await this.LoadInformations_Inventaire_ContenuAsync();
            await base.LoadInformations();

            this.Comparaison_Inventaire_ErrorLot_CadenceDefault = await DataAccessService.Current.ParametreDataStore.GetValueAsync<Int32>(ParametreKeys.COMPARAISON_INVENTAIRE_ERRORLOT_CADENCE_DEFAULT,
                ParametreKeyDefaultValues.GetDefaultValue<int>(ParametreKeys.COMPARAISON_INVENTAIRE_ERRORLOT_CADENCE_DEFAULT));

            this.Comparaison_Inventaire_ErrorAdresse_CadenceDefault = await DataAccessService.Current.ParametreDataStore.GetValueAsync<Int32>(ParametreKeys.COMPARAISON_INVENTAIRE_ERRORADRESSE_CADENCE_DEFAULT,
                ParametreKeyDefaultValues.GetDefaultValue<int>(ParametreKeys.COMPARAISON_INVENTAIRE_ERRORADRESSE_CADENCE_DEFAULT));

            this.Comparaison_Inventaire_ErrorQuantite_CadenceDefault = await DataAccessService.Current.ParametreDataStore.GetValueAsync<Int32>(ParametreKeys.COMPARAISON_INVENTAIRE_ERRORQUANTITE_CADENCE_DEFAULT,
                ParametreKeyDefaultValues.GetDefaultValue<int>(ParametreKeys.COMPARAISON_INVENTAIRE_ERRORQUANTITE_CADENCE_DEFAULT));

            this.Comparaison_Inventaire_ErrorPalettePlusExistante_CadenceDefault = await DataAccessService.Current.ParametreDataStore.GetValueAsync<Int32>(ParametreKeys.COMPARAISON_INVENTAIRE_ERRORPALETTEPLUSEXISTANTE_CADENCE_DEFAULT,
                ParametreKeyDefaultValues.GetDefaultValue<int>(ParametreKeys.COMPARAISON_INVENTAIRE_ERRORPALETTEPLUSEXISTANTE_CADENCE_DEFAULT));

            this.Comparaison_Inventaire_ErrorNouvellePalette_CadenceDefault = await DataAccessService.Current.ParametreDataStore.GetValueAsync<Int32>(ParametreKeys.COMPARAISON_INVENTAIRE_ERRORNOUVELLEPALETTE_CADENCE_DEFAULT,
                ParametreKeyDefaultValues.GetDefaultValue<int>(ParametreKeys.COMPARAISON_INVENTAIRE_ERRORNOUVELLEPALETTE_CADENCE_DEFAULT));

            this.Type_Mouvement_InterneListView = (await DataAccessService.Current.Type_Mouvement_InterneDataStore.GetItemsAsync(false, false));
            // With no Item, id 0 is requested.
            this.CurrentInventaire = (await DataAccessService.Current.InventaireDataStore.GetViewItemAsync(this.Item?.ToListId() ?? 0, true));

            // ToList keeps one SelectableObject per row; without it, every enumeration would build
            // new wrappers and lose the Selected state that the FilterSelected properties read.
            this.Comparaison_Inventaire_ErrorLotListView =
                (await DataAccessService.Current.Comparaison_Inventaire_ErrorLotDataStore.GetItemsAsync(false, false)).Select(x => new SelectableObject<Comparaison_Inventaire_ErrorLot>(x)).ToList();

            this.Comparaison_Inventaire_ErrorAdresseListView =
                (await DataAccessService.Current.Comparaison_Inventaire_ErrorAdresseDataStore.GetItemsAsync(false, false)).Select(x => new SelectableObject<Comparaison_Inventaire_ErrorAdresse>(x)).ToList();

            this.Comparaison_Inventaire_ErrorQuantiteListView =
                (await DataAccessService.Current.Comparaison_Inventaire_ErrorQuantiteDataStore.GetItemsAsync(false, false)).Select(x => new SelectableObject<Comparaison_Inventaire_ErrorQuantite>(x)).ToList();

            this.Comparaison_Inventaire_ErrorPalettePlusExistanteListView =
                (await DataAccessService.Current.Comparaison_Inventaire_ErrorPalettePlusExistanteDataStore.GetItemsAsync(false, false)).Select(x => new SelectableObject<Comparaison_Inventaire_ErrorPalettePlusExistante>(x)).ToList();

            this.Comparaison_Inventaire_ErrorNouvellePaletteListView =
                (await DataAccessService.Current.Comparaison_Inventaire_ErrorNouvellePaletteDataStore.GetItemsAsync(false, false)).Select(x => new SelectableObject<Comparaison_Inventaire_ErrorNouvellePalette>(x)).ToList();
        }

        /// <summary>
        /// The local refreshes run before the awaited base reload.
        /// </summary>
        public override async Task LoadInformationsAfterSaveOrDelete()
        {
            this.RefreshCurrentInventaire();
            this.RefreshComparaison_Inventaire_ErrorLotListView();
            this.RefreshComparaison_Inventaire_ErrorAdresseListView();
            this.RefreshComparaison_Inventaire_ErrorQuantiteListView();
            this.RefreshComparaison_Inventaire_ErrorPalettePlusExistanteListView();
            this.RefreshComparaison_Inventaire_ErrorNouvellePaletteListView();

            await base.LoadInformationsAfterSaveOrDelete();
        }

        #endregion

        #region Méthodes

        protected async Task LoadInformations_Inventaire_ContenuAsync()
        {
            // The cast to string picks the overload taking a string first argument; with no Item,
            // contents are requested for identifier 0.
            this.Inventaire_ContenuListView = await DataAccessService.Current.Inventaire_ContenuDataStore.GetItemsAsync((string)null, this.Item?.Identifiant ?? 0, false);
        }

        /// <summary>
        /// The content callback fires for every relation, depot or not, before the type test. For a
        /// depot, the created edit model gets two initializers: its TerminerInventaireAction points
        /// at this view model's TerminerInventaire, and its content callback opens or closes this
        /// screen's popup. Any other relation type returns null.
        /// </summary>
        public override async Task<ILazyViewModel> CreateEditRelationViewModelIfNotExistsAsync(Entity_List relation)
        {
            if (this.EditInventaire_ContenuViewModelAction != null)
            {
                // Affichage / Masquage au click relation d'inventaire
                await this.EditInventaire_ContenuViewModelAction(relation);
            }

            if (relation is Vue_Depot_List vue_depot)
                return await DataAccessService.Current.DepotDataStore.CreateItemLazyViewModelEditAsync(vue_depot.ToListId(),
                    (edititemvm) => (edititemvm as DepotEditItemViewModel).TerminerInventaireAction = (o) => this.TerminerInventaire(), null,
                    (edititemvm) => (edititemvm as DepotEditItemViewModel).EditInventaire_ContenuViewModelAction = async (o) =>
                    {
                        // The argument is cast directly, so anything other than a
                        // Vue_Inventaire_Contenu_List throws InvalidCastException. An Identifiant
                        // of 12 opens the edit popup for row 12; 0 or a negative value closes the
                        // popup instead.
                        if (((Vue_Inventaire_Contenu_List)o).Identifiant > 0)
                        {
                            await CreateEditInventaireContenuVueModelIfNotExistsAsync((Vue_Inventaire_Contenu_List)o);
                        }
                        else
                        {
                            await TryCloseDetailsPopupAsync();
                        }
                    });

            return null;
        }

        /// <summary>
        /// Read-only counterpart: a depot relation opens a view model with no callbacks attached;
        /// any other type returns null.
        /// </summary>
        public override async Task<ILazyViewModel> CreateViewRelationViewModelIfNotExistsAsync(Entity_List relation)
        {
            if (relation is Vue_Depot_List vue_depot)
                return await DataAccessService.Current.DepotDataStore.CreateItemLazyViewModelAsync(vue_depot.ToListId(), null);

            return null;
        }

        private async Task CreateEditInventaireContenuVueModelIfNotExistsAsync(Vue_Inventaire_Contenu_List vue)
        {
            // Reading ViewModelLazy.Value creates the lazy view model if needed, and its popup is
            // replaced by the content edit model. That model's SaveOrDeleteSuccessAction reports
            // back through SaveOrDeleteInventaire_ContenuSuccess.
            this.ViewModelLazy.Value.CurrentPopupDetailsEditViewModel = await
                DataAccessService.Current.Inventaire_ContenuDataStore.CreateItemLazyViewModelEditAsync(
                    ((IToListId)vue).ToListId(),
                    (edititemvm) => (edititemvm as Inventaire_ContenuEditItemViewModel).SaveOrDeleteSuccessAction = (o) => this.SaveOrDeleteInventaire_ContenuSuccess(), null);
        }

        #endregion

        #region Commandes

        /// <summary>
        /// Trace for a model built by the constructor's first factory: the depot model calls this
        /// method, the popup closes, then TerminerInventaireAction(this) runs
        /// TerminerInventaireCommandAsync(false) on this same instance. The popup is closed even
        /// when no action is set.
        /// </summary>
        private async Task TerminerInventaire()
        {
            await TryCloseDetailsPopupAsync();

            if (this.TerminerInventaireAction != null)
                await this.TerminerInventaireAction(this);
        }

        #endregion
    }
}
