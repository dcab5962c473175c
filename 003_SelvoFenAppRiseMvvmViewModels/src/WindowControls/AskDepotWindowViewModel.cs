/*
 * Keeps the depot list and the chosen depot for a picking dialog. The constructor passes its four
 * arguments to the base as window settings, starts the list empty and calls EndConstructor.
 * Initialize_0_LoadListsAsync then queues the fetch that replaces the list.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Asks for a depot among the depots of the data store. The opener reads Selected_Depot once
    /// Result is true. The four flags are the window settings of ObservableWindowViewModelConfiguration.
    /// </summary>
    public class AskDepotWindowViewModel : ObservableWindowViewModel
    {
        #region Properties

        [Reactive]
        public List<Vue_Depot_List> List_Depots { get; set; }

        [Reactive]
        public Vue_Depot_List Selected_Depot { get; set; }

        #endregion Properties

        #region Constructors

        public AskDepotWindowViewModel(string title, bool hideBottomButtons, bool showOnlyClose, bool needToBeShowDialog, bool adjustSizeToContent)
            : base(title, new ObservableWindowViewModelConfiguration()
            {
                HideBottomButtons = hideBottomButtons,
                ShowOnlyClose = showOnlyClose,
                NeedToBeShowDialog = needToBeShowDialog,
                AdjustSizeToContent = adjustSizeToContent,
            })
        {
            // Starting with an empty list keeps List_Depots non-null until the queued load
            // replaces it.
            List_Depots = new List<Vue_Depot_List>();

            EndConstructor();
        }

        #endregion Constructors

        #region Override Methods

        public override async Task Initialize_0_LoadListsAsync()
        {
            // The base call runs first so that whatever the base class queues is kept.
            await base.Initialize_0_LoadListsAsync();

            // A null result from the data store becomes an empty list, so the bound list is never
            // null.
            AddLoadListTask(async () => List_Depots = (await DataAccessService.Current.DepotDataStore.GetViewItemsAsync(false))?.ToList() ?? new List<Vue_Depot_List>());
        }

        #endregion Override Methods
    }
}
