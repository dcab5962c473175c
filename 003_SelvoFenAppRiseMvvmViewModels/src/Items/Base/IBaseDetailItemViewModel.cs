namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base
{
    /// <summary>
    /// Marks the line view models of a document's details (BaseDetailItemViewModel), whatever
    /// their row type.
    /// </summary>
    public interface IBaseDetailItemViewModel
    {
    }
}
