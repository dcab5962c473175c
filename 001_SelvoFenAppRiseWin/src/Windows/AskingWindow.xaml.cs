/*
 * A prompt window that shows a message and, depending on the AskingWindowType passed in, one input
 * control for text, a date, a decimal number or a whole number. The caller reads the public fields
 * after the window closes. Result becomes true only through the OK handler, which also copies
 * every input control into the matching field. HasBeenClosed is set on any close path. In tablet
 * mode, when there is no cancel button, a left click on the window dismisses it.
 */
using System;
using System.Windows;
using System.Windows.Input;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour AskingWindow.xaml
    /// </summary>
    public partial class AskingWindow : RadWindow
    {
        private AskingWindowType askingWindowType;
        public string ContentTextBox = string.Empty;
        public bool Result;
        public bool HasBeenClosed;
        public DateTime? ContentDate;
        public double? ContentDoubleBox;
        public int? ContentIntBox;
        public bool ShowCancelButton;

        #region Constructor
        public AskingWindow(string content, bool isTopMost = true, bool showCancelButton = true, AskingWindowType _askingWindowType = AskingWindowType.None, bool enterValidate = true)
        {
            InitializeComponent();
            contenttextblock.Text = content;
            IsTopmost = isTopMost;
            ShowCancelButton = showCancelButton;
            if (enterValidate)
            {
                // Pressing Enter then activates the OK button, so Enter confirms the prompt.
                okButton.IsDefault = true;
            }
            if (!showCancelButton)
            {
                // Hiding the cancel button also allows the tablet-mode click-to-close behaviour in
                // RadWindow_MouseLeftButtonDown.
                cancelButton.Visibility = Visibility.Collapsed;
            }
            askingWindowType = _askingWindowType;

            // Only the control for the chosen type is made visible. The others keep the visibility
            // set in the markup.
            switch (askingWindowType)
            {
                case AskingWindowType.None:
                    break;
                case AskingWindowType.Text:
                    contenttextbox.Visibility = Visibility.Visible;
                    break;
                case AskingWindowType.Date:
                    contentdatepicker.Visibility = Visibility.Visible;
                    break;
                case AskingWindowType.Double:
                    contentradnumericnonentier.Visibility = Visibility.Visible;
                    break;
                case AskingWindowType.Int:
                    contentradnumericentier.Visibility = Visibility.Visible;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region methods
        private void No_Click(object sender, EventArgs e)
        {
            // Result stays false and the content fields keep their defaults, so the caller sees a
            // refusal.
            Close();
        }

        private void Yes_Click(object sender, EventArgs e)
        {
            Result = true;
            // All four controls are read whatever the type, so callers should use only the field
            // that matches the type they asked for.
            ContentTextBox = contenttextbox.Text;
            ContentDate = contentdatepicker.SelectedDate;
            ContentDoubleBox = contentradnumericnonentier.Value;
            // The numeric value is a double, and the cast truncates toward zero: 3.7 becomes 3 and
            // -2.5 becomes -2. An empty control gives null.
            ContentIntBox = contentradnumericentier.Value.HasValue ? (int)contentradnumericentier.Value.Value : (int?)null;
            Close();
        }
        private void RadWindow_PreviewClosed(object sender, WindowPreviewClosedEventArgs e)
        {
            // PreviewClosed runs for OK, cancel, click-to-close and the window's own close button
            // alike.
            HasBeenClosed = true;
        }

        private void RadWindow_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // If there is no current shell or no connected user, the null-conditional chain gives
            // null, the comparison is false and the window stays open.
            if (ShellViewModel.Current?.ConnectedUser?.IsTabletteMode == true && !ShowCancelButton)
            {
                Close();
            }
        }

        private void RadWindow_Loaded(object sender, RoutedEventArgs e)
        {
            switch (askingWindowType)
            {
                case AskingWindowType.None:
                    break;
                case AskingWindowType.Text:
                    // Focus is set on Loaded rather than in the constructor because the text box
                    // must be in the visual tree to take focus.
                    contenttextbox.Focus();
                    break;
                case AskingWindowType.Date:
                case AskingWindowType.Double:
                case AskingWindowType.Int:
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
