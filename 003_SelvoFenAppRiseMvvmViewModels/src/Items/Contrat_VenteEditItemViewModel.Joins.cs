using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Members the pieces of Contrat_VenteEditItemViewModel and their callers name and no piece
    /// declares.
    /// </summary>
    public partial class Contrat_VenteEditItemViewModel : BaseContratEditItemViewModel<Contrat_Vente>
    {
        /// <summary>
        /// A new contract (Contrats_VentePageViewModel.AddAsync).
        /// </summary>
        public Contrat_VenteEditItemViewModel() : this(null)
        {
        }

        /// <summary>
        /// Set by the constructor when the contract is built by code and driven without the user
        /// (GenererContrat_RHDViewModel).
        /// </summary>
        public bool withoutLoading;

        private LazyViewModel<ObservableEditItemViewModel> lazyViewModel;

        /// <summary>
        /// Opens this very view model (built and filled by the caller) in its window.
        /// </summary>
        public LazyViewModel<ObservableEditItemViewModel> LazyViewModel
        {
            get
            {
                return lazyViewModel ??= new LazyViewModel<ObservableEditItemViewModel>(() => this, false);
            }
        }

        /// <summary>
        /// The lines of the first version: the list the line commands of piece Commands work on.
        /// </summary>
        public VerificationField<BindingList<Detail_Contrat_VenteItemViewModel>> Details
        {
            get
            {
                return Details_Version1;
            }
        }

        /// <summary>
        /// True while the contract is not stored yet (no item, or an item without identifier).
        /// </summary>
        public bool Item_IsNew
        {
            get
            {
                return !IsEditing;
            }
        }

        #region Chargements FK et NN
        private List<Task> ListTachesLoadFK = new List<Task>();
        private List<Task> ListTachesLoadNN = new List<Task>();

        /// <summary>
        /// Same as AddLoadListTask for the foreign keys: the task starts at once, and is awaited
        /// before the WhenAny hooks.
        /// </summary>
        public void AddLoadFKTask(Func<Task> LoadFKTask)
        {
            ListTachesLoadFK.Add(Task.Run(LoadFKTask));
        }

        public void AddLoadNNTask(Func<Task> LoadNNTask)
        {
            ListTachesLoadNN.Add(Task.Run(LoadNNTask));
        }

        public override async Task Initialize_4_FromEntitySpecifics_BeforeInitiateWhenAny(Contrat_Vente item)
        {
            await base.Initialize_4_FromEntitySpecifics_BeforeInitiateWhenAny(item);
            await Task.WhenAll(ListTachesLoadFK.ToArray());
            await Task.WhenAll(ListTachesLoadNN.ToArray());
        }
        #endregion

        #region Sauvegarde des collections
        /// <summary>
        /// Saves one N-N collection; the removed rows are deleted only when fctIsDelete is true.
        /// </summary>
        protected async Task<Tuple<List<TItemViewModel>, List<TItemViewModel>, List<TItemViewModel>>> SaveCollectionMappedNNWithIdentifier_ItemViewModel<TItemViewModel, TItem, TItemViewList>(
            IEnumerable<TItemViewModel> listAdded, IEnumerable<TItemViewModel> listUpdated, IEnumerable<TItemViewModel> listRemoved,
            IDataStore<TItem, TItemViewList> dataStore, Action<TItem> setForeignKey, bool fctIsDelete) where TItemViewModel : ObservableItemViewModel<TItemViewList, TItem> where TItem : class, new() where TItemViewList : class, TItem, new()
        {
            return await base.SaveCollectionMappedNNWithIdentifier_ItemViewModel(listAdded, listUpdated, fctIsDelete ? listRemoved : Enumerable.Empty<TItemViewModel>(), dataStore, setForeignKey);
        }

        /// <summary>
        /// Saves one collection; addOrUpdateOverridable runs after each add and each update with
        /// the stored identifier, validationRemoveOverridable after each removal.
        /// </summary>
        protected async Task<Tuple<List<TItemViewModel>, List<TItemViewModel>, List<TItemViewModel>>> SaveCollectionMappedNNWithIdentifier_ItemViewModel<TItemViewModel, TItem, TItemViewList>(
            IEnumerable<TItemViewModel> colToAddCollection, IEnumerable<TItemViewModel> colToUpdateCollection, IEnumerable<TItemViewModel> colToRemoveCollection,
            IDataStore<TItem, TItemViewList> dataStore, Action<TItem> beforeValidation,
            Func<TItem, TItemViewModel, long, Task> addOrUpdateOverridable = null, Func<TItemViewModel, Task> validationRemoveOverridable = null) where TItemViewModel : ObservableItemViewModel<TItemViewList, TItem> where TItem : class, new() where TItemViewList : class, TItem, new()
        {
            return await base.SaveCollectionMappedNNWithIdentifier_ItemViewModel(colToAddCollection, colToUpdateCollection, colToRemoveCollection, dataStore, beforeValidation,
                addOrUpdateOverridable, addOrUpdateOverridable, validationRemoveOverridable);
        }

        /// <summary>
        /// After a line is stored: its costs, informations, tranches, countries and subcategories.
        /// </summary>
        private async Task AddOrUpdateDetail_Contrat_VenteAsync(Detail_Contrat_Vente entity, Detail_Contrat_VenteItemViewModel item, long identifiantDetail)
        {
            await SaveNNDansLeDetailAsync(item, identifiantDetail);
        }

        /// <summary>
        /// After a line is deleted: its stored costs, informations and tranches go with it.
        /// </summary>
        private async Task RemoveDetail_Contrat_VenteAsync(Detail_Contrat_VenteItemViewModel item)
        {
            await base.SaveCollectionMappedNNWithIdentifier_ItemViewModel<Cout_SupplementaireItemViewModel, Cout_Supplementaire, Vue_Cout_Supplementaire_List>(
                Enumerable.Empty<Cout_SupplementaireItemViewModel>(), Enumerable.Empty<Cout_SupplementaireItemViewModel>(),
                (item.ListContrat_Vente_Contenu_Cout_Supp ?? new BindingList<Cout_SupplementaireItemViewModel>()).Concat(item.ListContrat_Vente_Contenu_Cout_Supp_Supprimes ?? new List<Cout_SupplementaireItemViewModel>()).Where(x => x.Identifiant != 0).ToList(),
                DataAccessService.Current.Cout_SupplementaireDataStore, x => { });
            await base.SaveCollectionMappedNNWithIdentifier_ItemViewModel<FAFItemViewModel, FAF, Vue_FAF_List>(
                Enumerable.Empty<FAFItemViewModel>(), Enumerable.Empty<FAFItemViewModel>(),
                (item.ListContrat_Vente_Contenu_FAF ?? new BindingList<FAFItemViewModel>()).Concat(item.ListContrat_Vente_Contenu_FAF_Supprimes ?? new List<FAFItemViewModel>()).Where(x => x.Identifiant != 0).ToList(),
                DataAccessService.Current.FAFDataStore, x => { });
            await base.SaveCollectionMappedNNWithIdentifier_ItemViewModel<TrancheItemViewModel, Tranche, Vue_Tranche_List>(
                Enumerable.Empty<TrancheItemViewModel>(), Enumerable.Empty<TrancheItemViewModel>(),
                (item.ListContrat_Vente_Contenu_Tranche ?? new BindingList<TrancheItemViewModel>()).Concat(item.ListContrat_Vente_Contenu_Tranche_Supprimes ?? new List<TrancheItemViewModel>()).Where(x => x.Identifiant != 0).ToList(),
                DataAccessService.Current.TrancheDataStore, x => { });
        }
        #endregion
    }
}
