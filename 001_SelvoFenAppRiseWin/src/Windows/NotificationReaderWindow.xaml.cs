/*
 * Code-behind for a read-only notification window: the constructor wraps the given object, cast to
 * Vue_Notification_List, in a NotificationReaderViewModel. The single Yes button only closes the
 * window and sets no result.
 */
using SelvoFen.App.Rise.Win.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using System.Windows;
using TheArtOfDev.HtmlRenderer.WPF;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour NotificationReaderWindow.xaml
    /// </summary>
    public partial class NotificationReaderWindow : Window
    {
        private NotificationReaderViewModel MyDataContextConverted => this.DataContext as NotificationReaderViewModel;

        public NotificationReaderWindow(object vue_notification_list)
        {
            this.InitializeComponent();
            this.DataContext = new NotificationReaderViewModel(vue_notification_list as Entities_Lists.Vue_Notification_List);
        }

        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
