using System;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Base
{
    /// <summary>
    /// Raised when a control of an edit form changes its value after the form has loaded (the
    /// change step of ObservableEditItemViewModel: a field's value, or a row list such as the
    /// article's purchase prices). The handlers read the form's own fields, not the event.
    /// </summary>
    public class ControlValueChangedEventArgs : EventArgs
    {
    }
}
