using System;
using System.Threading.Tasks;
using ReactiveUI.Fody.Helpers;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Services;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// The inventory form's details popup: the form of one of its lines opens there.
    /// </summary>
    public partial class InventaireEditItemViewModel
    {
        private LazyViewModel<InventaireEditItemViewModel> viewModelLazy;

        /// <summary>
        /// The form itself, as the view model whose details popup shows a line's form.
        /// </summary>
        public LazyViewModel<InventaireEditItemViewModel> ViewModelLazy => viewModelLazy ??= new LazyViewModel<InventaireEditItemViewModel>(() => this);

        /// <summary>
        /// The form open in the details popup (none: the popup is closed).
        /// </summary>
        [Reactive] public ILazyViewModel CurrentPopupDetailsEditViewModel { get; set; }

        /// <summary>
        /// Closes the details popup; false when none was open.
        /// </summary>
        public async Task<bool> TryCloseDetailsPopupAsync()
        {
            await Task.CompletedTask;
            if (CurrentPopupDetailsEditViewModel == null)
                return false;
            CurrentPopupDetailsEditViewModel = null;
            return true;
        }

        /// <summary>
        /// A line was saved or deleted from the popup: the popup closes and the lines are read
        /// again.
        /// </summary>
        private async Task SaveOrDeleteInventaire_ContenuSuccess()
        {
            await TryCloseDetailsPopupAsync();
            await LoadInformations_Inventaire_ContenuAsync();
        }
    }

    /// <summary>
    /// Lazy forms of a depot or an inventory line built from their stored identifier; each action
    /// given runs on the new form (null ones are skipped).
    /// </summary>
    public static class InventaireRelationsDataStoreExtensions
    {
        public static async Task<ILazyViewModel> CreateItemLazyViewModelEditAsync(this DepotDataStoreCloud store, long id, params Action<object>[] actions)
        {
            var depot = await store.GetItemAsync(id);
            return depot == null ? null : new LazyViewModel<DepotEditItemViewModel>(() => Run(new DepotEditItemViewModel(depot), actions));
        }

        /// <summary>
        /// A depot's form to look at it (a depot has no separate read-only form).
        /// </summary>
        public static Task<ILazyViewModel> CreateItemLazyViewModelAsync(this DepotDataStoreCloud store, long id, params Action<object>[] actions)
        {
            return store.CreateItemLazyViewModelEditAsync(id, actions);
        }

        public static async Task<ILazyViewModel> CreateItemLazyViewModelEditAsync(this Inventaire_ContenuDataStoreCloud store, long id, params Action<object>[] actions)
        {
            var contenu = await store.GetItemAsync(id);
            return contenu == null ? null : new LazyViewModel<Inventaire_ContenuEditItemViewModel>(() => Run(new Inventaire_ContenuEditItemViewModel(contenu), actions));
        }

        private static T Run<T>(T viewModel, Action<object>[] actions)
        {
            foreach (var action in actions ?? Array.Empty<Action<object>>())
                action?.Invoke(viewModel);
            return viewModel;
        }
    }
}
