// Stand-in for Telerik UI for WPF: RadWindow, a top-level window raising PreviewClosed when it is about to close.
using System;
using System.ComponentModel;
using System.Windows;

namespace Telerik.Windows.Controls
{
    public class RadWindow : Window
    {
        /// <summary>Raised when the window is about to close.</summary>
        public event EventHandler<WindowPreviewClosedEventArgs> PreviewClosed;

        /// <summary>Telerik's name for Topmost.</summary>
        public bool IsTopmost
        {
            get { return Topmost; }
            set { Topmost = value; }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            PreviewClosed?.Invoke(this, new WindowPreviewClosedEventArgs());
            base.OnClosing(e);
        }
    }

    public class WindowPreviewClosedEventArgs : EventArgs
    {
    }
}
