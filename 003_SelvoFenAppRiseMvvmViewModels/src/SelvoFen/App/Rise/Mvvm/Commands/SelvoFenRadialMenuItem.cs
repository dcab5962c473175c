using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using FontAwesome.WPF;
using ReactiveUI;

namespace SelvoFen.App.Rise.Mvvm.Commands
{
    /// <summary>
    /// One entry of a page's radial menu: its text, icon and action, or, for an entry that opens a
    /// submenu, the entries of that submenu in ItemsSource. An entry without action has no
    /// command.
    /// </summary>
    public class SelvoFenRadialMenuItem
    {
        public string Header { get; set; }

        public FontAwesomeIcon Icon { get; set; }

        public ICommand Command { get; set; }

        public bool IsEnabled { get; set; }

        public bool IsVisible { get; set; }

        public ObservableCollection<SelvoFenRadialMenuItem> ItemsSource { get; set; }

        /// <summary>
        /// canExecute is whether the user may run the action, so the entry stays shown but is
        /// disabled when it is false.
        /// </summary>
        public SelvoFenRadialMenuItem(string item, FontAwesomeIcon icon, Action<object> execute, bool canExecute)
        {
            Header = item;
            Icon = icon;
            Command = execute != null ? ReactiveCommand.Create(execute) : null;
            IsEnabled = canExecute;
            IsVisible = true;
        }

        /// <summary>
        /// Same entry given as shown or hidden instead of enabled or disabled; null counts as
        /// shown.
        /// </summary>
        public SelvoFenRadialMenuItem(string text, FontAwesomeIcon icon, Action<object> command, bool? isVisible)
        {
            Header = text;
            Icon = icon;
            Command = command != null ? ReactiveCommand.Create(command) : null;
            IsEnabled = true;
            IsVisible = isVisible ?? true;
        }
    }
}
