using ReactiveUI;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using System;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.Module
{
  /// <summary>
  /// Groups of the maintenance catalogue (Modules.List).
  /// </summary>
  public enum ModuleGroup_Enum
  {
    MAINTENANCE
  }

  /// <summary>
  /// The constructors the maintenance catalogue (Modules.List) builds its tiles with. The tile
  /// image, logo size, colours and group it gives have no counterpart in Module and are not kept.
  /// </summary>
  public partial class Module
  {
    /// <summary>
    /// Tells whether the module is offered to the connected user; null means always.
    /// </summary>
    public Func<bool> IsVisible;

    /// <summary>
    /// A tile that opens the page view model of the given type, built on each opening.
    /// </summary>
    public Module(string titleContent, string imagePath, FontAwesome.WPF.FontAwesomeIcon logo, int logoSize, string color, string colorCode, string backgroundColor, Type pageViewModelType, ModuleGroup_Enum groupe, Func<bool> isVisible = null)
      : this(titleContent, imagePath, logo, logoSize, color, colorCode, backgroundColor,
             async module => await new LazyViewModel<IRoutableViewModel>(() => (IRoutableViewModel)Activator.CreateInstance(pageViewModelType)).AutoNavigateAsync(module),
             groupe, isVisible)
    {
    }

    /// <summary>
    /// A tile that runs the given action when clicked.
    /// </summary>
    public Module(string titleContent, string imagePath, FontAwesome.WPF.FontAwesomeIcon logo, int logoSize, string color, string colorCode, string backgroundColor, Func<Module, Task> functionToRunWhenClick, ModuleGroup_Enum groupe, Func<bool> isVisible = null)
    {
      TitleContent = titleContent;
      LogoFontAwesomeWpf = logo;
      GoTo = functionToRunWhenClick;
      IsVisible = isVisible;
    }
  }
}
