using System;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Threading.Tasks;
using ReactiveUI;
using SelvoFen.App.Rise.Mvvm.ViewModels;

namespace SelvoFen.App.Rise.Mvvm.Commands
{
    /// <summary>
    /// Builds the ReactiveCommands of the view models. The owner is the object that holds the
    /// command: when it is an ObservableViewModel, the subscription to the command's failures is
    /// disposed with it.
    /// </summary>
    public static class Command
    {
        public static ReactiveCommand<T, Unit> Create<T>(Action<T> execute, object owner = null, IObservable<bool> canExecute = null, IScheduler outputScheduler = null)
        {
            var command = ReactiveCommand.Create(execute, canExecute, outputScheduler);

            WatchExceptions(command, owner);

            return command;
        }

        public static ReactiveCommand<object, Unit> Create(Action<object> execute, object owner = null, IObservable<bool> canExecute = null, IScheduler outputScheduler = null)
        {
            return Create<object>(execute, owner, canExecute, outputScheduler);
        }

        public static ReactiveCommand<Unit, Unit> CreateFromTask(Func<Task> execute, object owner = null, IObservable<bool> canExecute = null, IScheduler outputScheduler = null)
        {
            var command = ReactiveCommand.CreateFromTask(execute, canExecute, outputScheduler);

            WatchExceptions(command, owner);

            return command;
        }

        public static ReactiveCommand<T, Unit> CreateFromTask<T>(Func<T, Task> execute, object owner = null, IObservable<bool> canExecute = null, IScheduler outputScheduler = null)
        {
            var command = ReactiveCommand.CreateFromTask(execute, canExecute, outputScheduler);

            WatchExceptions(command, owner);

            return command;
        }

        /// <summary>
        /// Same handling as the view models' LoadedCommand: a failure is written to the console
        /// instead of going to ReactiveUI's default handler, which would end the program.
        /// </summary>
        private static void WatchExceptions<TParam, TResult>(ReactiveCommand<TParam, TResult> command, object owner)
        {
            var subscription = command.ThrownExceptions.Subscribe(ex => Console.WriteLine(ex));

            (owner as ObservableViewModel)?.AddToWhenAnys(subscription);
        }
    }
}
