using System;
using System.Windows.Forms;
using System.Windows.Interop;

namespace SelvoFen.App.Services
{
    /// <summary>
    /// Shows the application's secondary (Windows Forms) windows, modal over the main window.
    /// </summary>
    public class WindowsSecondairesService
    {
        public static WindowsSecondairesService Current { get; } = new WindowsSecondairesService();

        /// <summary>
        /// Shows the form modally with the title given, owned by the application's main window
        /// (read on its own thread); without a main window the form has no owner.
        /// </summary>
        public DialogResult ShowModaleWindowWithOwner(Form form, string title)
        {
            form.Text = title;
            var application = System.Windows.Application.Current;
            IntPtr handle = application?.Dispatcher.Invoke(() => application.MainWindow != null ? new WindowInteropHelper(application.MainWindow).Handle : IntPtr.Zero) ?? IntPtr.Zero;
            return handle == IntPtr.Zero ? form.ShowDialog() : form.ShowDialog(new Owner(handle));
        }

        private class Owner : System.Windows.Forms.IWin32Window
        {
            public Owner(IntPtr handle) { Handle = handle; }
            public IntPtr Handle { get; }
        }
    }
}
