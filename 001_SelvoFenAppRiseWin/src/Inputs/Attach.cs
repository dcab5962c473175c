/*
 * Attached property that lets a whole InputBindingCollection be assigned to an element, for
 * instance from a style. Each new value replaces the element's existing bindings, because the
 * change callback clears them and then copies in the entries of the new collection.
 */
using System.Reactive;
using System.Windows;
using System.Windows.Input;

namespace SelvoFen.App.Rise.Win.Inputs
{
    #region InputBindings
    public class Attach
    {

        public static readonly DependencyProperty InputBindingsProperty =
            DependencyProperty.RegisterAttached("InputBindings",
                typeof(InputBindingCollection), typeof(Attach),
                new FrameworkPropertyMetadata(null,
                    (sender, e) =>
                    {
                        var element = sender as UIElement;
                        // Only UIElements carry InputBindings; other targets are ignored.
                        if (element == null) return;
                        element.InputBindings.Clear();
                        if (e.NewValue != null)
                            element.InputBindings.AddRange((InputBindingCollection)e.NewValue);
                    }));
        public static InputBindingCollection GetInputBindings(UIElement element)
        {
            // When nothing is set, the element's own bindings are returned.
            return (InputBindingCollection)element.GetValue(InputBindingsProperty) ?? element.InputBindings;
        }
        public static void SetInputBindings(UIElement element, InputBindingCollection inputBindings)
        {
            element.SetValue(InputBindingsProperty, inputBindings);
        }
    }
    #endregion
}
