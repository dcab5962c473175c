/*
 * Shows a confirmation message in a window that closes itself when its image animation finishes or
 * on any mouse press. An empty message is replaced by the translated Ok text. Exceptions raised by
 * Close are caught and discarded in both paths.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using SelvoFen.Strings.Enums;
using SelvoFen.Strings.Helpers;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour SuccessWindow.xaml
    /// </summary>
    public partial class SuccessWindow : Window
    {
        #region Constructor
        public SuccessWindow() : this(string.Empty)
        {
        }
        public SuccessWindow(string content)
        {
            InitializeComponent();
            // Null, empty and whitespace-only content, such as "   ", all fall back to the
            // translated Ok string.
            content = string.IsNullOrWhiteSpace(content) ? Translation.GetTranslation(ResourceKeys.Ok) : content;
            contenttextblock.Text = content;
        }
        #endregion

        #region Methods
        private async void Image_AnimationCompleted(object sender, RoutedEventArgs e)
        {
            try
            {
                // Task.Delay(0) returns an already completed task, so Close runs straight after
                // the animation ends.
                await Task.Delay(0);
                Close();
            }
            catch (Exception)
            {
            }
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Any mouse button closes the window, not just the left one.
                Close();
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
