using FontAwesome.WPF;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.MonCompte
{   
    /// <summary>
    /// Query returning a list of Suivi
    /// </summary>
    public class MesAlertesPageViewModel : CrudPageViewModel<Vue_Suivi_List>
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary> 
        public MesAlertesPageViewModel() : base(ResourceKeys.Suivi_Query)
        {
            // EndConstructor runs last, so all base setup is in place before it.
            EndConstructor();
        }
        #endregion

        #region Methods
         
        /// <summary>
        /// Get all items from database
        /// </summary> 
        protected async override Task<IEnumerable<Vue_Suivi_List>> GetAllItemsAsync(CancellationToken cts)
        { 
            // Filtering is done in memory after loading every alert; with no connected user the
            // comparison is against null, so only alerts with no user match.
            var value = (await DataAccessService.Current.SuiviDataStore.GetViewItemsAsync(false)).Where(x => x.Utilisateur == ShellViewModel.Current.ConnectedUser?.Identifiant);                        
            return value;
        }
         
        /// <summary>
        /// Create a new instance of SuiviEditItemViewModel
        /// </summary>
        /// <returns>New instance of ObservableEditItemViewModel</returns>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Null starts a blank alert; the editor is built only when the lazy wrapper is first
            // read.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new SuiviEditItemViewModel(null), false));
        } 

        /// <summary>
        /// Create a duplicate instance of SuiviEditItemViewModel
        /// </summary>
        /// <param name="item">Item to duplicate</param>
        /// <returns>Copy of item in ObservableEditItemViewModel</returns>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Suivi_List item)
        {
            // The row is read fresh from the store so the copy holds current data and not what the
            // grid shows; a null item asks for identifier 0.
            Vue_Suivi_List itemUpdate = await DataAccessService.Current.SuiviDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Cloning keeps the copy apart from the row that was just read.
            Suivi itemDuplicate = Cloner.Clone(itemUpdate);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new SuiviEditItemViewModel(itemDuplicate), false));
        }
        

       /// <summary>
         /// Create a new instance of SuiviEditItemViewModel
         /// </summary>
         /// <param name="item">Item to edit</param>
         /// <returns>Edit ViewModel with item</returns>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Suivi_List item)
        {
            // A fresh read by identifier means the editor works on current data instead of the
            // grid row.
            Vue_Suivi_List itemUpdate = await DataAccessService.Current.SuiviDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            Suivi editVm = itemUpdate;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new SuiviEditItemViewModel(editVm), false));
        }

        /// <summary>
        /// Delete an item from database
        /// </summary>
        /// <param name="item">Item to delete</param>
        /// <returns>Result of delete operation</returns>
        protected override async Task<bool?> DeleteAsync(Vue_Suivi_List item)
        {
            // An item of null fails here, since its identifier is read directly.
            bool rep = await DataAccessService.Current.SuiviDataStore.DeleteEntityAsync(item.Identifiant);
            return rep;
        }

        #endregion
    }
}
