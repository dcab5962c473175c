// Stand-in for Telerik UI for WPF: the input controls (watermark text box, numeric input, date
// picker, password box), built on the matching WPF controls.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    /// <summary>A TextBox that shows WatermarkContent while it is empty.</summary>
    public class RadWatermarkTextBox : TextBox
    {
        public static readonly DependencyProperty WatermarkContentProperty =
            DependencyProperty.Register(nameof(WatermarkContent), typeof(object), typeof(RadWatermarkTextBox),
                new PropertyMetadata(null, (d, e) => ((RadWatermarkTextBox)d).ShowWatermark()));

        public object WatermarkContent
        {
            get { return GetValue(WatermarkContentProperty); }
            set { SetValue(WatermarkContentProperty, value); }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            ShowWatermark();
        }

        private void ShowWatermark()
        {
            ToolTip = string.IsNullOrEmpty(Text) ? WatermarkContent : null;
        }
    }

    /// <summary>A TextBox holding a number: Value follows the text and the text follows Value.</summary>
    public class RadMaskedNumericInput : TextBox
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register(nameof(Value), typeof(double?), typeof(RadMaskedNumericInput),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        private bool updating;

        public double? Value
        {
            get { return (double?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var input = (RadMaskedNumericInput)d;
            if (input.updating)
                return;
            input.updating = true;
            input.Text = ((double?)e.NewValue)?.ToString(CultureInfo.CurrentCulture) ?? string.Empty;
            input.updating = false;
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (updating)
                return;
            updating = true;
            Value = double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out var d) ? d : (double?)null;
            updating = false;
        }
    }

    /// <summary>A DatePicker with the culture its dates are shown in.</summary>
    public class RadDatePicker : DatePicker
    {
        public static readonly DependencyProperty CultureProperty =
            DependencyProperty.Register(nameof(Culture), typeof(CultureInfo), typeof(RadDatePicker),
                new PropertyMetadata(null, (d, e) => ((RadDatePicker)d).Language =
                    System.Windows.Markup.XmlLanguage.GetLanguage(((CultureInfo)e.NewValue ?? CultureInfo.CurrentCulture).IetfLanguageTag)));

        public CultureInfo Culture
        {
            get { return (CultureInfo)GetValue(CultureProperty); }
            set { SetValue(CultureProperty, value); }
        }
    }

    /// <summary>A password box: hosts a WPF PasswordBox and raises PasswordChanged from itself.</summary>
    public class RadPasswordBox : ContentControl
    {
        public static readonly RoutedEvent PasswordChangedEvent =
            EventManager.RegisterRoutedEvent(nameof(PasswordChanged), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(RadPasswordBox));

        private readonly PasswordBox box = new PasswordBox();

        public RadPasswordBox()
        {
            Content = box;
            box.PasswordChanged += (s, e) =>
            {
                e.Handled = true;
                RaiseEvent(new RoutedEventArgs(PasswordChangedEvent, this));
            };
        }

        public event RoutedEventHandler PasswordChanged
        {
            add { AddHandler(PasswordChangedEvent, value); }
            remove { RemoveHandler(PasswordChangedEvent, value); }
        }

        public string Password
        {
            get { return box.Password; }
        }
    }
}
