using System;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base
{
    /// <summary>
    /// A value being picked in one of a form's combo boxes: the value and the list it comes from.
    /// </summary>
    public class ComboBoxItemEventArgs : EventArgs
    {
        public ComboBoxItemEventArgs(object selectedValue, object itemsSource)
        {
            SelectedValue = selectedValue;
            ItemsSource = itemsSource;
        }

        public object SelectedValue { get; }
        public object ItemsSource { get; }
    }

    public partial class ObservableEditItemViewModel<T>
    {
        /// <summary>
        /// Called by a form when a value is picked in one of its combo boxes (the customer order
        /// form calls it on a change of its client); nothing to do unless a form overrides it.
        /// </summary>
        public virtual async void OnComboBoxItemSelectingAsync(ComboBoxItemEventArgs item)
        {
            await System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
