// Stand-in for LiveLogViewer: its main window, which shows a log file and follows it as lines
// are appended (read every second, from where the last read stopped; a file that shrank is read
// again from its start). Built in code, no XAML.
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace LiveLogViewer.Views
{
    public class MainWindow : Window
    {
        private readonly string path;
        private readonly TextBox text;
        private readonly DispatcherTimer timer;
        private long position;

        public MainWindow(string path)
        {
            this.path = path;
            Title = path;
            Width = 900;
            Height = 600;
            text = new TextBox
            {
                IsReadOnly = true,
                FontFamily = new FontFamily("Consolas"),
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
            };
            Content = text;

            timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
            timer.Tick += (s, e) => ReadNewText();
            Loaded += (s, e) =>
            {
                ReadNewText();
                timer.Start();
            };
            Closed += (s, e) => timer.Stop();
        }

        private void ReadNewText()
        {
            if (!File.Exists(path))
                return;
            // The program keeps writing to the file: it is opened for reading without locking it.
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            {
                if (stream.Length < position)
                {
                    position = 0;
                    text.Clear();
                }
                if (stream.Length == position)
                    return;
                stream.Seek(position, SeekOrigin.Begin);
                using (var reader = new StreamReader(stream, Encoding.UTF8))
                {
                    text.AppendText(reader.ReadToEnd());
                }
                position = stream.Length;
            }
            text.ScrollToEnd();
        }
    }
}
