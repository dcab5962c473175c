using ReactiveUI;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using Splat;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.Module
{
  /// <summary>
  /// The navigation of the catalogue of Modules.tt.cs (GetModules): each entry names its view and
  /// its view model.
  /// </summary>
  public partial class Module
  {
    /// <summary>
    /// Opens a new TViewModel as a tab (or a window for a window view model), as the other modules
    /// do. TView is registered as its view the first time, as App does for the other pages; a view
    /// the application already registered for TViewModel is kept.
    /// </summary>
    public async Task GoToClasse<TView, TViewModel>()
      where TView : IViewFor<TViewModel>, new()
      where TViewModel : class, IRoutableViewModel, new()
    {
      if (!Locator.CurrentMutable.HasRegistration(typeof(IViewFor<TViewModel>)))
      {
        Locator.CurrentMutable.Register(() => new TView(), typeof(IViewFor<TViewModel>));
      }
      await new LazyViewModel<TViewModel>(() => new TViewModel()).AutoNavigateAsync(this);
    }
  }
}
