using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class InventaireEditItemViewModel
    {
        #region Selection
        /// <summary>
        /// Ticks every row the inventory page passes in (the rows a discrepancy grid shows), so the
        /// matching Valider command takes them all.
        /// </summary>
        public async Task SelectAllAsync(object sender, IEnumerable<ISelectableObject> list)
        {
            await Task.Delay(0);
            SelectAll(list);
        }

        public async Task UnselectAllAsync(object sender, IEnumerable<ISelectableObject> list)
        {
            await Task.Delay(0);
            UnselectAll(list);
        }
        #endregion
    }
}
