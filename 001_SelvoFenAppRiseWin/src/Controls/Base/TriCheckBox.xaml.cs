/*
 * A three-state true/false/null picker built from three toggle buttons, tbtrue, tbfalse and
 * tbnull, whose checked states mirror the nullable Value. Any change to Value or IsReadOnly runs
 * one callback, which unchecks all three buttons and checks the one that matches Value. The click
 * handlers only assign Value, so the buttons are redrawn through that callback rather than by the
 * handlers. ShowNullValue decides whether a repeated click on the selected true or false button
 * goes to null or flips to the opposite value.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
namespace SelvoFen.App.Rise.Win.Controls.Base
{
    /// <summary>
    /// Logique d'interaction pour TriCheckBox.xaml
    /// </summary>
    public partial class TriCheckBox : UserControl
    {
        public TriCheckBox()
        {
            InitializeComponent();
        }

        public bool? IsReadOnly
        {
            get { return (bool?)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        /// <summary>
        /// IsReadOnly shares the Value callback, so changing it also resyncs the three buttons from
        /// Value.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register("IsReadOnly", typeof(bool?), typeof(TriCheckBox),
            new UIPropertyMetadata(null, new PropertyChangedCallback(OnPropertyChanged)));

        public bool? Value
        {
            get { return (bool?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(bool?), typeof(TriCheckBox),
            new UIPropertyMetadata(null, new PropertyChangedCallback(OnPropertyChanged)));

        private static void OnPropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            TriCheckBox triCheckBox = sender as TriCheckBox;

            // All three are cleared first, so exactly one ends up checked whatever state earlier
            // clicks left them in.
            triCheckBox.tbtrue.IsChecked = false;
            triCheckBox.tbfalse.IsChecked = false;
            triCheckBox.tbnull.IsChecked = false;

            if (triCheckBox.Value == null)
                triCheckBox.tbnull.IsChecked = true;
            else if ((bool)triCheckBox.Value)
                triCheckBox.tbtrue.IsChecked = true;
            else
                triCheckBox.tbfalse.IsChecked = true;
        }

        public bool? ShowNullValue
        {
            get
            {
                // An unset (null) value counts as true, so null is offered unless a host sets this
                // to false.
                bool? result = (bool?)GetValue(ShowNullValueProperty);
                if (result == null)
                    return true;
                else
                    return (bool)result;
            }
            set { SetValue(ShowNullValueProperty, value); }
        }

        public static readonly DependencyProperty ShowNullValueProperty =
            DependencyProperty.Register("ShowNullValue", typeof(bool?), typeof(TriCheckBox),
            new PropertyMetadata(null));

        public string TrueContent
        {
            get { return (string)GetValue(TrueContentProperty); }
            set { SetValue(TrueContentProperty, value); }
        }

        public static readonly DependencyProperty TrueContentProperty =
            DependencyProperty.Register("TrueContent", typeof(string), typeof(TriCheckBox),
            new PropertyMetadata(null));

        public string NullContent
        {
            get { return (string)GetValue(NullContentProperty); }
            set { SetValue(NullContentProperty, value); }
        }

        public static readonly DependencyProperty NullContentProperty =
            DependencyProperty.Register("NullContent", typeof(string), typeof(TriCheckBox),
            new PropertyMetadata(null));

        public string FalseContent
        {
            get { return (string)GetValue(FalseContentProperty); }
            set { SetValue(FalseContentProperty, value); }
        }

        public static readonly DependencyProperty FalseContentProperty =
            DependencyProperty.Register("FalseContent", typeof(string), typeof(TriCheckBox),
            new PropertyMetadata(null));

        /// <summary>
        /// When Value is true and ShowNullValue is unset, the result is null; when ShowNullValue is
        /// false, the result is false. A null or false Value becomes true.
        /// </summary>
        private void Tbtrue_Click(object sender, RoutedEventArgs e)
        {
            if (Value == true)
            {
                if (ShowNullValue == true)
                    Value = null;
                else
                    Value = false;
            }
            else
                Value = true;
        }

        private void Tbnull_Click(object sender, RoutedEventArgs e)
        {
            Value = null;
        }

        /// <summary>
        /// This mirrors the true handler: false goes to null, or to true when ShowNullValue is
        /// false. A null or true Value becomes false.
        /// </summary>
        private void Tbfalse_Click(object sender, RoutedEventArgs e)
        {
            if (Value == false)
            {
                if (ShowNullValue == true)
                    Value = null;
                else
                    Value = true;
            }
            else
                Value = false;
        }
    }
}
