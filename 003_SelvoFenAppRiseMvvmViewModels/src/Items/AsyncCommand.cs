using System;
using System.Reactive;
using System.Threading.Tasks;
using System.Windows.Input;
using ReactiveUI;

namespace SelvoFen.App.Rise.Mvvm.Commands
{
    /// <summary>
    /// Command that runs an asynchronous action with the command parameter. It is built on a
    /// ReactiveCommand, as Command.CreateFromTask: a failure is written to the console instead of
    /// going to ReactiveUI's default handler, and the command cannot run again while it runs.
    /// </summary>
    public class AsyncCommand : ICommand
    {
        private readonly ReactiveCommand<object, Unit> command;

        public AsyncCommand(Func<object, Task> execute)
        {
            command = ReactiveCommand.CreateFromTask(execute);
            command.ThrownExceptions.Subscribe(ex => Console.WriteLine(ex));
        }

        public event EventHandler CanExecuteChanged
        {
            add { ((ICommand)command).CanExecuteChanged += value; }
            remove { ((ICommand)command).CanExecuteChanged -= value; }
        }

        public bool CanExecute(object parameter) => ((ICommand)command).CanExecute(parameter);

        public void Execute(object parameter) => ((ICommand)command).Execute(parameter);
    }
}
