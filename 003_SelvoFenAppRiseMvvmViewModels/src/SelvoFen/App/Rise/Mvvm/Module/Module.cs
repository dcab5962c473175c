/*
 * Describes a module entry: its main menu, a title as a resource key or plain text, grouping,
 * security key, icons, ordering, and delegates for navigation and right-click. InitializeAsync
 * resolves a title string, uses it to look up the favourite flag in the local cache, and then
 * marks that flag as loaded.
 */
using SelvoFen.App.Enums;
using SelvoFen.Strings.Enums;
using Newtonsoft.Json;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using SelvoFen.App.Services;

namespace SelvoFen.App.Rise.Mvvm.Module
{
  using Constants = SelvoFen.Constants;
  public partial class Module : ReactiveObject
  {
    public Module() 
    { 
    }

    public MainMenus MainMenu;
    [Reactive]
    public ResourceKeys? Title { get; set; }
    [Reactive]
    public string TitleContent { get; set; }
    public ResourceKeys Groupement;
    public Constants.SecurityKeys? SecuriteKey;
    public Func<Module, Task> GoTo;
    public Func<Task> RightClickAction;
    public FontAwesome.Sharp.IconChar? LogoFontAwesomeSharp;
    public FontAwesome.WPF.FontAwesomeIcon? LogoFontAwesomeWpf;
    public int Order;
    public Boolean IsFavorite { get; set; }
    public bool IsDebug = false;
    public bool isFavoriteLoaded = false;
    public async Task<Boolean> InitializeAsync(ResourceKeys? TitleResourceKey = null, string titleContent = null)
    {
      // Explicit arguments win over the stored Title and TitleContent, and a resource key wins
      // over plain text. The cache key is the enum's name, not a translation. With nothing set,
      // the key is an empty string.
      string titleTranslate = (Title?.ToString() ?? TitleContent) ?? "";
      if (TitleResourceKey != null || titleContent != null)
      {
        titleTranslate = (TitleResourceKey?.ToString() ?? titleContent) ?? ""; 
      }
      IsFavorite = await LocalCacheService.Current.IsFavoriteCacheStore.GetIsFavorite(titleTranslate.ToString());
      // Set only after the lookup completes; if the cache lookup throws, the flag stays false.
      isFavoriteLoaded = true;
      return IsFavorite;
    }
  }
}
