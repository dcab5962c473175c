using System.Windows;

namespace SelvoFen.App.Rise.Mvvm
{
    /// <summary>
    /// A message box with its buttons, icon and default answer.
    /// </summary>
    public static class Message_Box
    {
        public static MessageBoxResult Message(string message, string titre, MessageBoxButton boutons, MessageBoxImage image, MessageBoxResult defaut = MessageBoxResult.None)
        {
            return MessageBox.Show(message, titre, boutons, image, defaut);
        }
    }
}
