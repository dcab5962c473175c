using FontAwesome.WPF;
using FontAwesome.Sharp;
using System;
using MahApps.Metro.Controls;
using SelvoFen.App.Rise.Mvvm.Module;
using SelvoFen.App.Rise.Win.Controls.Base;
using SelvoFen.App.Services;
using SelvoFen.Extensions;
using SelvoFen.Strings.Enums;
using System.Reactive.Linq;
using SelvoFen.App.Enums;
using SelvoFen.Strings.Helpers;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ReactiveUI;
using Telerik.Windows.Controls.GridView;

namespace SelvoFen.App.Rise.Win.Module
{
    public static class Modules
    {
        private static readonly Brush IsFavoriteBrush = Brushes.Gold;
        private static readonly Brush NotFavoriteBrush = Brushes.White;

#if DEBUG
        private static readonly bool isdebug = true;
#else
        private static readonly bool isdebug = false;
#endif

        #region GenerateInSearchZone
        public static async Task<StackPanel> GenerateInSearchZone(string searchPattern, object sender)
        {
            try
            {
                StackPanel panel = new StackPanel()
                {
                    Orientation = Orientation.Vertical,
                };

                WrapPanel wrapPanel = GenererWrapPanel();
                panel.Children.Add(wrapPanel);

                await SelvoFen.App.Rise.Mvvm.Module.Modules.InitializeModulesDisponiblesAsync();

                foreach (var module in SelvoFen.App.Rise.Mvvm.Module.Modules.ModulesDisponibles.Where(x => isdebug ? true : !x.IsDebug)
                    .Where(x =>
                    {
                        var title = x.Title.HasValue ? x.Title.Value.GetTranslation() : x.TitleContent;

                        bool matchModuleTitle = title?.ToLower().WithoutAccents().Contains((searchPattern ?? string.Empty).ToLower().WithoutAccents()) == true;
                        bool matchCategoryTitle = x.Groupement.GetTranslation()?.ToLower().WithoutAccents().Contains((searchPattern ?? string.Empty).ToLower().WithoutAccents()) == true;
                        bool matchMainMenu = Enum.GetName(typeof(MainMenus), x.MainMenu)?.ToLower().WithoutAccents().Contains((searchPattern ?? string.Empty).ToLower().WithoutAccents()) == true;

                        bool matchPattern = matchModuleTitle || matchCategoryTitle || matchMainMenu;
                        return matchPattern && (!string.IsNullOrEmpty(searchPattern) || x.IsFavorite);
                    }))
                {
                    bool visibility = true;
                    if (SelvoFen.App.Rise.Mvvm.Module.Modules.Masquer_Tuile && !SecurityService.Current.GetSecurity(module.SecuriteKey))
                    {
                        visibility = false;
                    }
                    if (visibility)
                    {
                        Grid tuile = GenererTuile(module, sender);
                        if (tuile != null && wrapPanel != null)
                        {
                            wrapPanel.Children.Add(tuile);
                        }
                    }
                }

                return panel;
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion

        #region GeneratePage
        public static async Task<StackPanel> GeneratePage(MainMenus menu, object sender)
        {
            try
            {
                StackPanel panel = new StackPanel()
                {
                    Orientation = Orientation.Vertical,
                };
                ResourceKeys? lastGroupement = null;
                StackPanel zone = null;
                WrapPanel wrapPanel = null;

                await SelvoFen.App.Rise.Mvvm.Module.Modules.InitializeModulesDisponiblesAsync();
                foreach (var module in SelvoFen.App.Rise.Mvvm.Module.Modules.ModulesDisponibles.Where(x => isdebug ? true : !x.IsDebug)
                    .Where(x => x.MainMenu == menu)
                    .OrderBy(x => SelvoFen.App.Rise.Mvvm.Module.Modules.GetCategoryOrder(x.Groupement))
                    .ThenBy(x => x.Order))
                {
                    if (module.Groupement != lastGroupement)
                    {
                        if (SelvoFen.App.Rise.Mvvm.Module.Modules.Masquer_Tuile
                            && panel.Children.Count > 0
                            && wrapPanel.Children.Count == 0)
                        {
                            panel.Children.Remove(zone);
                        }
                        zone = GenererZone(module.Groupement);
                        wrapPanel = GenererWrapPanel();
                        if (wrapPanel != null && zone != null)
                        {
                            zone.Children.Add(wrapPanel);
                            panel.Children.Add(zone);
                            lastGroupement = module.Groupement;
                        }
                    }
                    bool visibility = true;
                    if (SelvoFen.App.Rise.Mvvm.Module.Modules.Masquer_Tuile && !SecurityService.Current.GetSecurity(module.SecuriteKey))
                    {
                        visibility = false;
                    }
                    if (visibility)
                    {
                        Grid tuile = GenererTuile(module, sender);
                        if (tuile != null && wrapPanel != null)
                        {
                            wrapPanel.Children.Add(tuile);
                        }
                    }
                }
                if (SelvoFen.App.Rise.Mvvm.Module.Modules.Masquer_Tuile
                        && panel.Children.Count > 0
                        && wrapPanel.Children.Count == 0)
                {
                    panel.Children.Remove(zone);
                }
                return panel;
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion

        #region GenererZone
        public static StackPanel GenererZone(ResourceKeys titre)
        {
            try
            {
                StackPanel zone = new StackPanel()
                {
                    Orientation = Orientation.Vertical,
                    HorizontalAlignment = HorizontalAlignment.Left
                };
                TextBlock header = new TextBlock()
                {
                    Text = titre.GetTranslation(),
                    Style = Application.Current.TryFindResource("TextBlockMenuHeader") as Style,
                    Foreground = Brushes.White
                };
                zone.Children.Add(header);

                return zone;
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion

        #region GenererWrapPanel
        public static WrapPanel GenererWrapPanel()
        {
            try
            {
                var wrapPanel = new WrapPanel()
                {
                    Style = Application.Current.TryFindResource("WrapPanelMenu") as Style,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    Orientation = Orientation.Horizontal,
                    Margin = new Thickness(0.0, 4.0, 0.0, 0.0)
                };
                return wrapPanel;
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion

        #region GenererLogo
        private static object GenererLogo(SelvoFen.App.Rise.Mvvm.Module.Module module)
        {
            if (module.LogoFontAwesomeWpf.HasValue)
            {
                var image = new Image
                {
                    Source = FontAwesome.WPF.ImageAwesome.CreateImageSource(module.LogoFontAwesomeWpf.Value, Brushes.White, 36),
                    Width = 36,
                    Height = 36
                };
                return image;
            }
            else if (module.LogoFontAwesomeSharp.HasValue)
            {
                var image = new Image
                {
                    Source = FontAwesome.Sharp.IconHelper.ToImageSource(module.LogoFontAwesomeSharp.Value, Brushes.White, 36),
                    Width = 36,
                    Height = 36
                };
                return image;
            }
            return null;
        }
        #endregion

        #region GenererTuile
        public static Grid GenererTuile(SelvoFen.App.Rise.Mvvm.Module.Module module, object sender)
        {
            try
            {
                Grid gridTuile = new Grid();

                Tile tuile = new Tile
                {
                    Style = Application.Current.TryFindResource("TileMenu") as Style,
                    Content = GenererLogo(module),
                    Title = module.Title.HasValue ? module.Title.Value.GetTranslation() : module.TitleContent,
                };
                gridTuile.Children.Add(tuile);

                Grid gridStar = new Grid();
                var imageStar = new Image
                {
                    Source = FontAwesome.WPF.ImageAwesome.CreateImageSource(FontAwesomeIcon.Star, module.IsFavorite ? IsFavoriteBrush : NotFavoriteBrush, 20),
                    Width = 20,
                    Height = 20,
                    Margin = new Thickness(7),
                    HorizontalAlignment = HorizontalAlignment.Right,
                    VerticalAlignment = VerticalAlignment.Top
                };
                gridStar.MouseLeftButtonDown +=
                    async (s, e) =>
                    {
                        await LocalCacheService.Current.IsFavoriteCacheStore.SetIsFavorite((module.Title.HasValue ? module.Title.ToString() : null) ?? module.TitleContent, !module.IsFavorite);
                        module.IsFavorite = !module.IsFavorite;
                        var newImageStar = new Image
                        {
                            Source = FontAwesome.WPF.ImageAwesome.CreateImageSource(FontAwesomeIcon.Star, module.IsFavorite ? IsFavoriteBrush : NotFavoriteBrush, 20),
                            Width = 20,
                            Height = 20,
                            Margin = new Thickness(7),
                            HorizontalAlignment = HorizontalAlignment.Right,
                            VerticalAlignment = VerticalAlignment.Top
                        };
                        gridStar.Children.Clear();
                        gridStar.Children.Add(newImageStar);
                        gridStar.UpdateLayout();
                    };
                gridStar.Children.Add(imageStar);
                gridTuile.Children.Add(gridStar);

                bool visibility = SecurityService.Current.GetSecurity(module.SecuriteKey);
                var lockControl = new LockControl()
                {
                    VerticalAlignment = VerticalAlignment.Stretch,
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    Visibility = visibility ? Visibility.Collapsed : Visibility.Visible
                };
                gridTuile.Children.Add(lockControl);

                if (visibility)
                {
                    var gotoCommand = ReactiveCommand.CreateFromTask(async () =>
                    {
                        await SelvoFen.App.Rise.Mvvm.Module.Modules.ExecuteTaskModuleAsync(module.GoTo, module, sender, tuile.Title);
                    });
                    gotoCommand.ThrownExceptions.Subscribe(ex =>
                    {
                    });

                    tuile.Command = gotoCommand;
                    if (module.RightClickAction != null)
                    {
                        tuile.MouseRightButtonDown +=
                            async (s, e) =>
                            {
                                await module.RightClickAction();
                            };
                    }
                }
                return gridTuile;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }
        #endregion
    }
}
