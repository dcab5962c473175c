using System;
using System.Windows.Input;
using ReactiveUI;

namespace SelvoFen.App.Rise.Mvvm.Commands
{
    /// <summary>
    /// A ReactiveCommand seen by a view as a plain ICommand: every call is handed on to the
    /// wrapped command.
    /// </summary>
    public class ObservableCommand<TParam, TResult> : ICommand
    {
        private readonly ReactiveCommand<TParam, TResult> command;

        public ObservableCommand(ReactiveCommand<TParam, TResult> command)
        {
            this.command = command;
        }

        public event EventHandler CanExecuteChanged
        {
            add { ((ICommand)command).CanExecuteChanged += value; }
            remove { ((ICommand)command).CanExecuteChanged -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return ((ICommand)command).CanExecute(parameter);
        }

        public void Execute(object parameter)
        {
            ((ICommand)command).Execute(parameter);
        }
    }
}
