using ReactiveUI;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base
{
    /// <summary>
    /// What a form's detail grid is bound to: rows of TItem, seen through TInterface. A new one
    /// gives the grid a fresh context (the customer order form makes one for a client handed over
    /// to it).
    /// </summary>
    public class BaseGridControlViewModel<TInterface, TItem> : ReactiveObject
    {
    }

    /// <summary>
    /// The view a detail grid shows its rows through, when the grid takes them as they are.
    /// </summary>
    public interface interface_Class
    {
    }
}
