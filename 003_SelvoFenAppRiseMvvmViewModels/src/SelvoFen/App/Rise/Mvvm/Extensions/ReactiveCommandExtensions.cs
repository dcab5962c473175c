/*
 * Adds an extension that wraps a ReactiveUI ReactiveCommand in a new ObservableCommand of the same
 * parameter and result types by handing it to that type's constructor.
 */
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.Enumerations;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using ReactiveUI;


namespace SelvoFen.App.Rise.Mvvm.Extensions
{
    public static class ReactiveCommandExtensions
    {
        public static ObservableCommand<TParam, TResult> ToObservableCommand<TParam, TResult>(this ReactiveCommand<TParam, TResult> command)
        {
            return new ObservableCommand<TParam, TResult>(command);
        }
    }
}
