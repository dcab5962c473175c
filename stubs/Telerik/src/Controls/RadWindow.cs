// Stand-in for Telerik UI for WPF: RadWindow, a top-level window raising PreviewClosed before it closes.
using System;
using System.ComponentModel;
using System.Windows;

namespace Telerik.Windows.Controls
{
    public class RadWindow : Window
    {
        /// <summary>Raised before the window closes; setting Cancel to true keeps it open.</summary>
        public event EventHandler<WindowPreviewClosedEventArgs> PreviewClosed;

        /// <summary>Telerik's name for Topmost.</summary>
        public bool IsTopmost
        {
            get { return Topmost; }
            set { Topmost = value; }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            var args = new WindowPreviewClosedEventArgs();
            PreviewClosed?.Invoke(this, args);
            if (args.Cancel == true)
                e.Cancel = true;
            base.OnClosing(e);
        }
    }

    public class WindowPreviewClosedEventArgs : EventArgs
    {
        public bool? Cancel { get; set; }
    }
}
