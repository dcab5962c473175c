// Stand-in for Telerik UI for WPF: RadRadialMenu, a menu shown in a popup over the element it is
// the RadialContextMenu of (opened by a right click, closed by RadialMenuCommands.Hide), bound to
// that element's DataContext.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Telerik.Windows.Controls
{
    public class RadRadialMenu : ItemsControl
    {
        public static readonly DependencyProperty RadialContextMenuProperty =
            DependencyProperty.RegisterAttached("RadialContextMenu", typeof(RadRadialMenu), typeof(RadRadialMenu),
                new PropertyMetadata(null, OnRadialContextMenuChanged));

        public static readonly DependencyProperty IsOpenProperty =
            DependencyProperty.Register(nameof(IsOpen), typeof(bool), typeof(RadRadialMenu),
                new PropertyMetadata(false, (d, e) => ((RadRadialMenu)d).popup.IsOpen = (bool)e.NewValue));

        private readonly Popup popup = new Popup { Placement = PlacementMode.MousePoint, StaysOpen = false };

        public RadRadialMenu()
        {
            popup.Closed += (s, e) => IsOpen = false;
        }

        /// <summary>
        /// Internal in this stub, unlike Telerik, where IsOpen is public and callers can set it to
        /// open or close the menu.
        /// </summary>
        internal bool IsOpen
        {
            get { return (bool)GetValue(IsOpenProperty); }
            set { SetValue(IsOpenProperty, value); }
        }

        public static RadRadialMenu GetRadialContextMenu(DependencyObject element)
        {
            return (RadRadialMenu)element.GetValue(RadialContextMenuProperty);
        }

        public static void SetRadialContextMenu(DependencyObject element, RadRadialMenu value)
        {
            element.SetValue(RadialContextMenuProperty, value);
        }

        private static void OnRadialContextMenuChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is UIElement target) || !(e.NewValue is RadRadialMenu menu))
                return;
            menu.popup.PlacementTarget = target;
            menu.popup.Child = menu;
            menu.SetBinding(DataContextProperty, new System.Windows.Data.Binding(nameof(FrameworkElement.DataContext)) { Source = target });
            target.MouseRightButtonUp += (s, args) => menu.IsOpen = true;
            target.CommandBindings.Add(new CommandBinding(RadialMenuCommands.Hide, (s, args) => menu.IsOpen = false));
        }
    }

    /// <summary>
    /// Only Hide is defined in this stub; Telerik's RadialMenuCommands also offers a Show command.
    /// </summary>
    public static class RadialMenuCommands
    {
        /// <summary>Closes the radial menu of the element it is executed on.</summary>
        public static readonly RoutedUICommand Hide = new RoutedUICommand("Hide", "Hide", typeof(RadialMenuCommands));
    }
}
