using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class ReclamationEditItemViewModel : ObservableEditItemViewModel<Reclamation>
    {
        /// <summary>
        /// The form the automatic return (GenerationRetourAutomatique, piece AutomaticReturn) comes back to:
        /// the credit note's edit form, built again from the credit note read back from the store.
        /// </summary>
        protected Avoir_ClientForm ParentForm { get; } = new Avoir_ClientForm();

        /// <summary>
        /// Builds the credit note's edit form for a given credit note.
        /// </summary>
        protected class Avoir_ClientForm
        {
            public Task<ILazyViewModel> Clone(Vue_Avoir_Client_List avoir)
            {
                return Task.FromResult<ILazyViewModel>(new LazyViewModel<Avoir_ClientEditItemViewModel>(() => new Avoir_ClientEditItemViewModel(avoir)));
            }
        }
    }

    public static class ObservableEditItemViewModelSaveExtensions
    {
        /// <summary>
        /// Saves an edit view model that was filled in code rather than through its form: with
        /// fromFields true the entity is first built from the fields (what the save command does
        /// before SaveAsync), then SaveAsync stores it and returns (success, identifier).
        /// </summary>
        public static async Task<Tuple<bool, long>> SaveAsync<T>(this ObservableEditItemViewModel<T> editItem, bool fromFields) where T : class, new()
        {
            if (fromFields)
                await editItem.GetEntityToSaveAsync();
            return await editItem.SaveAsync();
        }
    }
}
