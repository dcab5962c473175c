using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base
{
    public partial class BaseContratEditItemViewModel<T>
    {
        /// <summary>
        /// Recalculation of the contract's lines a contract screen adds to its own (the sales
        /// contract runs it at the end of CalculEtatLignesParentReferent); nothing here.
        /// </summary>
        public virtual async Task RecalculAsync(bool isToRecalculRef = false, bool forChildrenToOptimize = false, bool blockUpdateParent = false)
        {
            await Task.Delay(0);
        }
    }
}
