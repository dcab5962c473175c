/*
 * Makes the decimal keys in a RadGridView cell editor type the current culture's decimal
 * separator, whether the numpad decimal, comma or period key is pressed. An attached boolean
 * subscribes a KeyDown handler when it is set to true. The handler acts only while the current
 * cell is in edit mode and the key came from a TextBox.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace SelvoFen.App.Rise.Win.Behaviors
{
    public class RadGridViewDotToCommaBehavior
    {
        public static bool GetReplaceDotToComma(RadGridView grid)
        {
            return (bool)grid.GetValue(ReplaceDotToCommaProperty);
        }

        public static void SetReplaceDotToComma(RadGridView grid, bool value)
        {
            grid.SetValue(ReplaceDotToCommaProperty, value);
        }

        public static readonly DependencyProperty ReplaceDotToCommaProperty =
            DependencyProperty.RegisterAttached("ReplaceDotToComma", typeof(bool),
            typeof(SelvoFen.App.Rise.Win.Behaviors.RadGridViewDotToCommaBehavior), new UIPropertyMetadata(false,
                OnReplaceDotToCommaChanged));

        private static void OnReplaceDotToCommaChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
        {
            RadGridView radGridView = depObj as RadGridView;

            if (radGridView == null)
            {
                return;
            }

            if (!(e.NewValue is bool))
            {
                radGridView.KeyDown -= GridView_KeyDown;
                return;
            }

            if ((bool)e.NewValue)
            {
                radGridView.KeyDown += GridView_KeyDown;
            }
        }

        /// <summary>
        /// For example, under a culture whose separator is a comma, pressing the period key in an
        /// editor that holds 12 gives "12," with the caret after it.
        /// </summary>
        private static void GridView_KeyDown(object sender, KeyEventArgs e)
        {
            GridViewCell cell = (sender as RadGridView)?.CurrentCell;
            if (cell?.IsInEditMode == true)
            {
                if (e.Key == Key.Decimal || e.Key == Key.OemComma || e.Key == Key.OemPeriod)
                {
                    string localizedNumberDecimalSeperator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                    if ((e.OriginalSource as TextBox) is TextBox textbox)
                    {
                        // Text that is empty or parses as a double gets the separator. For any
                        // other text the key is left unhandled and reaches the TextBox as typed.
                        if (double.TryParse(textbox.Text, out _) || string.IsNullOrEmpty(textbox.Text))
                        {
                            // A second separator is never appended, but the key is still handled
                            // below, so pressing it twice leaves a single separator.
                            if (!textbox.Text.Contains(localizedNumberDecimalSeperator))
                            {
                                textbox.Text += localizedNumberDecimalSeperator;
                                // The separator is always added at the end of the text, not at the
                                // caret, so the caret is moved to the end to keep typing in order.
                                textbox.CaretIndex = textbox.Text.Length;
                            }
                            e.Handled = true; // avoid the native "." or ","
                        }
                    }
                }
            }
        }
    }
}
