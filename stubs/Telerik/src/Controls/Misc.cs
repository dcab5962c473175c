// Stand-in for Telerik UI for WPF: the chart control, the localization settings, the
// Windows 11 theme palette and size helper, and the visual-tree search helper.
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    public class RadCartesianChart : Control
    {
    }

    /// <summary>The culture Telerik controls take their texts from.</summary>
    public class LocalizationManager
    {
        private static readonly LocalizationManager manager = new LocalizationManager();

        /// <summary>When false, texts are read once, not again when the culture changes.</summary>
        public static bool UseDynamicLocalization { get; set; }

        public static CultureInfo DefaultCulture { get; set; }

        public static LocalizationManager Manager
        {
            get { return manager; }
        }

        public CultureInfo Culture { get; set; }
    }

    /// <summary>The colours of the Windows 11 theme, light or dark.</summary>
    public static class Windows11Palette
    {
        public enum ColorVariation
        {
            Light,
            Dark,
        }

        /// <summary>The variation loaded last.</summary>
        internal static ColorVariation Current { get; private set; }

        public static void LoadPreset(ColorVariation variation)
        {
            Current = variation;
        }
    }

    /// <summary>The sizes of the Windows 11 theme: compact mode uses smaller controls.</summary>
    public class Windows11ThemeSizeHelper
    {
        private static readonly Windows11ThemeSizeHelper helper = new Windows11ThemeSizeHelper();

        public static Windows11ThemeSizeHelper Helper
        {
            get { return helper; }
        }

        public bool IsInCompactMode { get; set; }
    }

    public static class ChildrenOfTypeExtensions
    {
        /// <summary>Every element of type T below the element in the visual tree, depth first.</summary>
        public static IEnumerable<T> ChildrenOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            var count = element is Visual || element is System.Windows.Media.Media3D.Visual3D ? VisualTreeHelper.GetChildrenCount(element) : 0;
            for (var i = 0; i < count; i++)
            {
                var child = VisualTreeHelper.GetChild(element, i);
                if (child is T match)
                    yield return match;
                foreach (var below in child.ChildrenOfType<T>())
                    yield return below;
            }
        }
    }
}
