using FontAwesome.WPF;
using SelvoFen.App.DataStores;
using SelvoFen.App.Enums;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using ReactiveUI;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.MonCompte
{   
    /// <summary>
    /// Query returning a list of Conge
    /// </summary>
    public class MesCongesPageViewModel : CrudPageViewModel<Vue_Conge_List>
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary> 
        public MesCongesPageViewModel(IScreen screen = null, MainMenus? mainMenu = null) :
           base(ResourceKeys.Conge_Query)
        {
            // The screen and menu arguments are accepted but the base only gets the resource key.
            EndConstructor();
        }
        #endregion

        #region Methods
        /// <inheritdoc/>
        public override string GetModuleNameForVirtualGrid()
        {
            // Key under which the grid stores its layout for this page; changing it drops saved
            // layouts.
            return $"Mes_Conges";
        }

        /// <inheritdoc/>
        public async override void SetLegende()
        {
            // Legend colours for the three states a leave request can be in.
            AddLegende("Acceptée", Brushes.LightGreen);
            AddLegende("Refusée", Brushes.Tomato);
            AddLegende("Demande en cours", Brushes.Yellow);
        }

        /// <summary>
        /// Get all items from database
        /// </summary> 
        protected async override Task<IEnumerable<Vue_Conge_List>> GetAllItemsAsync(CancellationToken cts)
        {
            // Only the connected employee's leave is kept, matched on employee and not on user
            // account.
            return (await DataAccessService.Current.CongeDataStore.GetViewItemsAsync(false)).Where(x => x.Salarie == ShellViewModel.Current.ConnectedUser?.Salarie);
        }
         
        /// <summary>
        /// Create a new instance of CongeEditItemViewModel
        /// </summary>
        /// <returns>New instance of ObservableEditItemViewModel</returns>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new CongeEditItemViewModel(null, true), false));
        } 

        /// <summary>
        /// Create a duplicate instance of CongeEditItemViewModel
        /// </summary>
        /// <param name="item">Item to duplicate</param>
        /// <returns>Copy of item in ObservableEditItemViewModel</returns>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Conge_List item)
        {
            // Re-read from the store so the copy holds current data; a null item fails here.
            Vue_Conge_List itemUpdate = await DataAccessService.Current.CongeDataStore.GetViewItemAsync(item.Identifiant);
            Conge itemDuplicate = Cloner.Clone(itemUpdate);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new CongeEditItemViewModel(itemDuplicate, true), false));
        }

        /// <summary>
         /// Create a new instance of CongeEditItemViewModel
         /// </summary>
         /// <param name="item">Item to edit</param>
         /// <returns>Edit ViewModel with item</returns>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Conge_List item)
        {
            // Editing works on a fresh read and not on the grid row.
            Vue_Conge_List itemUpdate = await DataAccessService.Current.CongeDataStore.GetViewItemAsync(item.Identifiant);
            Conge editVm = itemUpdate;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new CongeEditItemViewModel(editVm, true), false));
        }

        /// <summary>
        /// Delete an item from database
        /// </summary>
        /// <param name="item">Item to delete</param>
        /// <returns>Result of delete operation</returns>
        protected override async Task<bool?> DeleteAsync(Vue_Conge_List item)
        {
            bool rep = await DataAccessService.Current.CongeDataStore.DeleteEntityAsync(item.Identifiant);
            return rep;
        }

        /// <summary>
        ///  Customize associations dict before deleting item
        /// </summary>
        /// <param name="listAssociations">Dictionary with names and counts of associations with item</param>
        protected async override Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Conge_List item)
        {
            // Adding an entry marks the leave as not deletable, with the text explaining why.
            if (item?.Valide == true)
            {
                // Add throws if the key is already there, so this runs only once per dictionary.
                listAssociations.Add("Validation (Impossible de supprimer un congé déjà validé)", 1);
            }
            return listAssociations;
        }

        #endregion
    }
}
