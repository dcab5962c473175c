using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using System.Collections.Generic;

namespace SelvoFen.App.Rise.Library
{
    /// <summary>
    /// What the screens reach without an instance (read through `using static`): the message
    /// shown to the user and the running application's shared values.
    /// </summary>
    public static class Static_Non_Static
    {
        /// <summary>
        /// Kind of a message given to <see cref="Message_Manager"/>.
        /// </summary>
        public enum MessageType
        {
            WarningType,
        }

        /// <summary>
        /// Shows a message to the user in a message box, headed by the screen it comes from.
        /// </summary>
        public static void Message_Manager(MessageType type, string message, string title)
        {
            MessageBoxService.Current.ShowMessageBoxInformation(string.IsNullOrEmpty(title) ? message : $"{title} : {message}", true);
        }

        /// <summary>
        /// The running application: the staff members proposed by default on a new order, and the
        /// order screen in use.
        /// </summary>
        public class Application
        {
            public static Application Instance { get; } = new Application();

            /// <summary>
            /// Staff members proposed by default (added to the staff list a screen loads); empty
            /// until the application sets them.
            /// </summary>
            public IEnumerable<Vue_Salarie_List> Defaut_Salaries { get; set; } = new List<Vue_Salarie_List>();

            /// <summary>
            /// The order screen in use (the one its lines are bound to), or null.
            /// </summary>
            public object DataContext => ByPassService_WithReturn.Current.Get<object>(ByPassService_WithReturn_Keys.CurrentCommandSelectedi);
        }
    }
}
