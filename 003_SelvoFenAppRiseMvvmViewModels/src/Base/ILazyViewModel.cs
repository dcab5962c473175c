using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Base
{
    /// <summary>
    /// A LazyViewModel whatever the view model it wraps, as an edit form hands it back to say where
    /// to go once it is saved.
    /// </summary>
    public interface ILazyViewModel
    {
        Task AutoNavigateAndCloseMyWindowAsync(ObservableEditItemViewModel viewModelParQuiJeSuisAppele, bool isClosable = true);
    }
}
