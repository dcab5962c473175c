/*
 * Declares the bindable inputs for a validate/cancel button pair: two ICommand properties and two
 * nullable flags named for showing each button. All four are plain dependency properties with no
 * change callbacks, so anything they drive comes from bindings in the markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SelvoFen.App.Rise.Win.Controls.Base
{
    /// <summary>
    /// Logique d'interaction pour ValidateButtons.xaml
    /// </summary>
    public partial class ValidateButtons : UserControl
    {
        public ValidateButtons()
        {
            InitializeComponent();
        }

        public ICommand ValidateCommand
        {
            get { return (ICommand)GetValue(ValidateCommandProperty); }
            set { SetValue(ValidateCommandProperty, value); }
        }

        /// <summary>
        /// Both commands default to null until the host sets or binds them.
        /// </summary>
        public static readonly DependencyProperty ValidateCommandProperty =
            DependencyProperty.Register("ValidateCommand", typeof(ICommand), typeof(ValidateButtons),
            new PropertyMetadata(null));

        public ICommand CancelCommand
        {
            get { return (ICommand)GetValue(CancelCommandProperty); }
            set { SetValue(CancelCommandProperty, value); }
        }

        public static readonly DependencyProperty CancelCommandProperty =
            DependencyProperty.Register("CancelCommand", typeof(ICommand), typeof(ValidateButtons),
            new PropertyMetadata(null));

        /// <summary>
        /// The property is nullable with a null default, so the getter returns null, not false,
        /// when a host never sets it. The same holds for ShowCancelButton.
        /// </summary>
        public bool? ShowValidateButton
        {
            get { return (bool?)GetValue(ShowValidateButtonProperty); }
            set { SetValue(ShowValidateButtonProperty, value); }
        }

        public static readonly DependencyProperty ShowValidateButtonProperty =
            DependencyProperty.Register("ShowValidateButton", typeof(bool?), typeof(ValidateButtons),
            new PropertyMetadata(null));

        public bool? ShowCancelButton
        {
            get { return (bool?)GetValue(ShowCancelButtonProperty); }
            set { SetValue(ShowCancelButtonProperty, value); }
        }

        public static readonly DependencyProperty ShowCancelButtonProperty =
            DependencyProperty.Register("ShowCancelButton", typeof(bool?), typeof(ValidateButtons),
            new PropertyMetadata(null));
    }
}
