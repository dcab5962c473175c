/*
 * Adds overloads of the base class's child-list save methods that take an extra flag and hand the
 * added, updated and removed rows, the data store and the foreign-key setter on to the base
 * versions, returning the base's result unchanged. One overload works on item view models, the
 * other on list entities.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Child lists saved with isSoftDeletable: the removed rows go through the store's delete,
    /// the only removal the back end has.
    /// </summary>
    public partial class EntrepriseEditItemViewModel
    {
        /// <summary>
        /// Resolves to the base save for item-view-model rows with the same three lists, store and
        /// setter. A caller that leaves out the flag reaches the five-argument base method
        /// directly.
        /// </summary>
        protected async Task<Tuple<List<TItemViewModel>, List<TItemViewModel>, List<TItemViewModel>>> SaveCollectionMappedNNWithIdentifier_ItemViewModel<TItemViewModel, TItem, TItemViewList>(
            IEnumerable<TItemViewModel> listAdded, IEnumerable<TItemViewModel> listUpdated, IEnumerable<TItemViewModel> listRemoved,
            IDataStore<TItem, TItemViewList> dataStore, Action<TItem> setForeignKey, bool isSoftDeletable) where TItemViewModel : ObservableItemViewModel<TItemViewList, TItem> where TItem : class, new() where TItemViewList : class, TItem, new()
        {
            return await base.SaveCollectionMappedNNWithIdentifier_ItemViewModel(listAdded, listUpdated, listRemoved, dataStore, setForeignKey);
        }

        /// <summary>
        /// Entity counterpart of the overload above: the rows are list entities rather than item
        /// view models, and the base result comes back as three lists of the same entity type.
        /// </summary>
        protected async Task<Tuple<List<TItemViewList>, List<TItemViewList>, List<TItemViewList>>> SaveCollectionMappedNNWithIdentifier_Entity<TItem, TItemViewList>(
            IEnumerable<TItemViewList> listAdded, IEnumerable<TItemViewList> listUpdated, IEnumerable<TItemViewList> listRemoved,
            IDataStore<TItem, TItemViewList> dataStore, Action<TItem> setForeignKey, bool isSoftDeletable) where TItemViewList : class, TItem, new()
        {
            return await base.SaveCollectionMappedNNWithIdentifier_Entity(listAdded, listUpdated, listRemoved, dataStore, setForeignKey);
        }
    }
}
