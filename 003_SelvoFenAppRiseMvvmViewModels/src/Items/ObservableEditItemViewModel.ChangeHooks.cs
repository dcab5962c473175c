using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base
{
    /// <summary>
    /// Hooks of the change tracking step (Initialize_7_SetChangesActionInVerificationFields): the
    /// view model whose fields are watched for modification, and the work common to every control
    /// value change (run with the HasChanges mark, that is after loading, on each edit).
    /// </summary>
    public partial class ObservableEditItemViewModel<T>
    {
        /// <summary>
        /// The view model whose verification fields are watched for modification; this form
        /// unless a form overrides it.
        /// </summary>
        protected virtual ObservableEditItemViewModel<T> SelfToCheckModify()
        {
            return this;
        }

        private bool commonChangesEnCours;

        /// <summary>
        /// Runs the common change work for one control value change. A change made while it runs
        /// (its own writes to the fields included) starts no second run, so the work does not
        /// restart itself.
        /// </summary>
        private async Task OnControlValueChangedAsync()
        {
            if (commonChangesEnCours)
                return;

            commonChangesEnCours = true;
            try
            {
                await CommonChangesOnControlValueChangedEventHandler(new ControlValueChangedEventArgs());
            }
            finally
            {
                commonChangesEnCours = false;
            }
        }

        /// <summary>
        /// Work every form does when one of its controls changes its value; nothing here.
        /// </summary>
        protected virtual async Task CommonChangesOnControlValueChangedEventHandler(ControlValueChangedEventArgs e)
        {
            await Task.CompletedTask;
        }
    }
}
