using ReactiveUI;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using System;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.Module
{
  /// <summary>
  /// Opens a screen by its view model factory, as the registry Modules.Views does: a page as a
  /// tab of the shell (an open tab of the same type is selected instead), an edit item or a window
  /// view model in a window.
  /// </summary>
  public static class ModalService
  {
    /// <summary>
    /// exclusive opens the screen in a window and waits until it is closed; viewEvents is accepted
    /// but not read here.
    /// </summary>
    public static async Task CreatePageAsync<T>(Func<T> createPage, bool exclusive = false, bool viewEvents = true) where T : IRoutableViewModel
    {
      var lazyViewModel = new LazyViewModel<T>(createPage);
      if (exclusive)
        await lazyViewModel.NavigateInWindowAndWaitAsync();
      else
        await lazyViewModel.AutoNavigateAsync();
    }
  }

  /// <summary>
  /// Opens a screen of the registry Modules.Views in a window.
  /// </summary>
  public static class WindowService
  {
    /// <summary>
    /// exclusive waits until the window is closed (shown as a dialog); viewEvents is accepted but
    /// not read here.
    /// </summary>
    public static async Task CreatePageAsync<T>(Func<T> createPage, bool exclusive = false, bool viewEvents = true) where T : IRoutableViewModel
    {
      var lazyViewModel = new LazyViewModel<T>(createPage);
      if (exclusive)
        await lazyViewModel.NavigateInWindowAndWaitAsync();
      else
        await lazyViewModel.NavigateInWindowAsync();
    }
  }
}
