/*
 * Wraps a factory so that a routable view model is built only on first use, then shows it where
 * its runtime type calls for: a window, a modal dialog, or a tab in the shell's tab control. The
 * constructor wraps the factory so list pages get finished right after they are built. With
 * fromWeakBuffer, the factory goes through WeakBufferMemory keyed by typeof(T). Every navigation
 * method reads lazyValue.Value, so the first navigation creates the view model. After Dispose sets
 * lazyValue to null, any further navigation or Value read throws NullReferenceException.
 */
using SelvoFen.App.BufferMemory;
using SelvoFen.App.Rise.Mvvm.Module;
using SelvoFen.App.Services;
using SelvoFen.Strings.Enums;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Base
{
  public class LazyViewModel<T> : IDisposable, ILazyViewModel
  where T : IRoutableViewModel
  {
    private Lazy<T> lazyValue;

    public LazyViewModel(Func<T> valueFactory, bool fromWeakBuffer = false)
    {
      // A list page without a constructor of its own is ended (commands made, list loaded) once
      // built; one that ended itself already has its LoadedCommand and is not ended again.
      var create = valueFactory;
      // The copy into create is required: the lambda captures the variable valueFactory, which
      // this line reassigns to the lambda itself, so calling valueFactory inside would recurse
      // forever.
      valueFactory = () => { var value = create(); if (value is CrudPageViewModel page && page.LoadedCommand == null) page.EndConstructor(); return value; };
      // The buffer is keyed by typeof(T) and is given a function yielding this instance's wrapped
      // factory; the Lazy receives whatever factory the buffer returns for that type.
      lazyValue = fromWeakBuffer ? new Lazy<T>(WeakBufferMemory.Current.GetOrCreate(typeof(T),
                                                                                        ()=>valueFactory)) :
                                   new Lazy<T>(valueFactory);
    }

    public T Value 
    { 
      get 
      { 
        return lazyValue.Value; 
      } 
    }

    /// <summary>
    /// The caller's window is closed only when navigation returned true and the caller has a
    /// CloseMyAssociatedWindow delegate; the close is marshalled to the UI thread.
    /// </summary>
    public async Task AutoNavigateAndCloseMyWindowAsync(ObservableEditItemViewModel viewModelParQuiJeSuisAppele, bool isClosable = true)
    {
      if(await AutoNavigateAsync(isClosable))
      {
        if (viewModelParQuiJeSuisAppele?.CloseMyAssociatedWindow != null)
        {
          DispatcherService.Current.RunOnUI(() => { viewModelParQuiJeSuisAppele.CloseMyAssociatedWindow(); });
        }
      }
    }

    public async Task<bool> AutoNavigateAsync()
    {
      return await AutoNavigateAsync(true, null);
    }

    public async Task<bool> AutoNavigateAsync(bool isClosable)
    {
      return await AutoNavigateAsync(isClosable, null);
    }

    public async Task<bool> AutoNavigateAsync(Module.Module moduleAppelant)
    {
      return await AutoNavigateAsync(true, moduleAppelant);
    }

    /// <summary>
    /// Edit items are tested first and always open non-modally. Window view models open modally
    /// only when NeedToBeShowDialog is true. Anything else becomes a tab, the only branch where
    /// isClosable and moduleAppelant are used.
    /// </summary>
    public async Task<bool> AutoNavigateAsync(bool isClosable, Module.Module moduleAppelant)
    {
      IRoutableViewModel routableViewModel = (IRoutableViewModel)lazyValue.Value;

      if(routableViewModel is ObservableEditItemViewModel)
      {
        return await NavigateInWindowAsync();
      }
      else if (routableViewModel is ObservableWindowViewModel)
      {
        if ((routableViewModel as ObservableWindowViewModel)?.NeedToBeShowDialog == true)
        {
          return await NavigateInWindowAndWaitAsync();
        }
        else 
        {
          return await NavigateInWindowAsync();
        }
      }
      else 
      {
        return await NavigateInTabControlAsync(isClosable, moduleAppelant);
      }
    }

    public async Task<bool> NavigateInTabControlAsync(bool isClosable = true, Module.Module moduleAppelant = null)
    {
      IRoutableViewModel routableViewModel = (IRoutableViewModel)lazyValue.Value;
      Type type = routableViewModel.GetType();
      // Matching is by exact runtime type: the first open tab of the same type is reselected, and
      // this call's isClosable and module are not applied to it.
      foreach(TabItemModel item in ShellViewModel.Current.ModelsOfTabControl)
      {
        Type typeTemp = item.ViewModel.GetType();
        if(type == typeTemp)
        {
          ShellViewModel.Current.ModelsOfTabControlSelected = item;
          return true;
        }
      }
      if (routableViewModel != null)
      {
        TabItemModel tabItemModel = new TabItemModel(routableViewModel, isClosable, moduleAppelant) { IsSelected = true };
        ShellViewModel.Current.ModelsOfTabControl.Add(tabItemModel);
        ShellViewModel.Current.ModelsOfTabControlSelected = tabItemModel;
        return true;
      }
      return false;
    }

    /// <summary>
    /// Returns false only when the lazy value is null. Otherwise it awaits ShowAsync, then forces
    /// two full collections around the finalizer queue, swallowing any exception from them.
    /// </summary>
    public async Task<bool> NavigateInWindowAsync()
    {
      IRoutableViewModel routableViewModel = (IRoutableViewModel)lazyValue.Value;

      if (routableViewModel != null)
      {
        await WindowNavigationService.Current.ShowAsync(routableViewModel);
        try
        {
          System.GC.Collect();
          System.GC.WaitForPendingFinalizers();
          System.GC.Collect();
        }
        catch (Exception)
        {
        }
        return true;
      }
      return false;
    }

    /// <summary>
    /// Opens the view model as a dialog, whatever its kind, and returns once the dialog is
    /// closed.
    /// </summary>
    public async Task<bool> AutoNavigateAsClosingDialogAsync()
    {
      return await NavigateInWindowAndWaitAsync();
    }

    /// <summary>
    /// Same as NavigateInWindowAsync, but it awaits ShowDialogAsync, so it resumes only after the
    /// dialog is done.
    /// </summary>
    public async Task<bool> NavigateInWindowAndWaitAsync()
    {
      IRoutableViewModel routableViewModel = (IRoutableViewModel)lazyValue.Value;

      if (routableViewModel != null)
      {
        await WindowNavigationService.Current.ShowDialogAsync(routableViewModel);
        try
        {
          System.GC.Collect();
          System.GC.WaitForPendingFinalizers();
          System.GC.Collect();
        }
        catch (Exception)
        {
        }
        return true;
      }
      return false;
    }

    /// <summary>
    /// Only drops the Lazy reference; the view model itself is not disposed here.
    /// </summary>
    public void Dispose()
    {
      lazyValue = null;
      GC.SuppressFinalize(this);
    }
  }
}
