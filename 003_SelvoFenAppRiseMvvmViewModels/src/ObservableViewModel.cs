/*
 * Base reactive view model holding a loading flag and an overridable startup sequence.
 * EndConstructor sets IsLoading, builds commands and menus through virtual hooks, then executes
 * LoadedCommand. That command awaits Initialize and SomeStuffToDoBeforeEndLoaded, then clears
 * IsLoading. Exceptions from the command are printed to the console instead of propagating.
 * Dispose releases subscriptions registered through AddToWhenAnys and, by reflection,
 * command-typed properties.
 */
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ReactiveUI;
using System.Reactive;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.Extensions;

namespace SelvoFen.App.Rise.Mvvm.ViewModels;

public class ObservableViewModel : ReactiveObject, IDisposable
{
    /// <summary>
    /// Optional id from the constructor, exposed to derived classes.
    /// </summary>
    protected int? id;

    [Reactive]
    public bool IsLoading { get; set; }

    [Reactive]
    public string LoadingText { get; set; }

    public ObservableViewModel(int? _id = null)
    {
        id = _id;
        // Starts true so the model counts as busy until LoadedAsync finishes.
        IsLoading = true;
        LoadingText = string.Empty;
    }

    public virtual void EndConstructor()
    {
        //* Before Intitalize every * comment, user can't interact with the form
        IsLoading = true;

        // LoadedCommand is created inside InitializeCommands, so an override that skips
        // base.InitializeCommands leaves it null for the Execute call below.
        InitializeCommands();
        InitializeMoreCommands();
        InitializeRadialMenu();
        InitializeContextMenu();

        // Subscribing is what starts LoadedAsync. The empty error handler keeps a failure from
        // being rethrown here, and the failure still reaches ThrownExceptions.
        LoadedCommand.Execute().Subscribe(_ => { }, _ => { });
    }

    protected virtual void InitializeCommands()
    {
        InitializeLoadedCommand();
    }

    public ReactiveCommand<Unit, Unit> LoadedCommand { get; private set; }

    private async Task LoadedAsync()
    {
        await Task.Delay(0);
        IsLoading = true;

        await Initialize(); //So not notify property changed
        await SomeStuffToDoBeforeEndLoaded();
        await EndLoadedAsync(); //So new values will notify property changed
    }

    private async Task EndLoadedAsync()
    {
        await Task.Delay(0);
        // Only reached when both earlier steps succeed; if either throws, IsLoading stays true and
        // WaitUntilEndOfLoadingAsync keeps polling.
        IsLoading = false;
    }


    private void ThrownExceptionsLoadedCommand(Exception ex)
    {
        Console.WriteLine(ex);
    }

    private void InitializeLoadedCommand()
    {
        LoadedCommand = ReactiveCommand.CreateFromTask(LoadedAsync);

        LoadedCommand.ThrownExceptions.Subscribe(ex => ThrownExceptionsLoadedCommand(ex));
    }

    private void SetSelection(IEnumerable<ISelectableObject> list, bool selection)
    {
        // Sets Selected on every item of the sequence to the same value.
        list.ForEach(x =>
        {
            x.Selected = selection;
        });
    }

    public void SelectAll(IEnumerable<ISelectableObject> list)
    {
        SetSelection(list, true);
    }

    public void UnselectAll(IEnumerable<ISelectableObject> list)
    {
        SetSelection(list, false);
    }

    protected virtual void InitializeRadialMenu()
    {

    }

    protected virtual void InitializeContextMenu()
    {

    }

    protected virtual async Task Initialize()
    {
        await Task.Delay(0);
    }

    public virtual async Task SomeStuffToDoBeforeEndLoaded()
    {
        await Task.Delay(0);
    }


    protected virtual void InitializeMoreCommands()
    {
    }

    /// <summary>
    /// Subscriptions gathered here are all disposed together at the start of Dispose.
    /// </summary>
    protected List<IDisposable> whenAnys = new List<IDisposable>();

    public void AddToWhenAnys(IDisposable idisposable)
    {
        whenAnys.Add(idisposable);
    }

    #region Dispose
    public virtual void Dispose()
    {
        try
        {
            whenAnys.ForEach(x => x.Dispose());

            // Each property is handled in its own try, so one failing getter or Dispose does not
            // stop the rest. The else branch matches only properties whose declared type is
            // exactly ReactiveCommand<Unit, Unit> or ReactiveCommand<object, Unit>.
            GetType().GetProperties().ForEach(x =>
            {
                try
                {
                    if (x.PropertyType is IDisposable)
                    {
                        (x.GetValue(this) as IDisposable)?.Dispose();
                    }
                    else
                    {
                        if (x.PropertyType == typeof(ReactiveCommand<Unit, Unit>))
                        {
                            (x.GetValue(this) as ReactiveCommand<Unit, Unit>)?.Dispose();
                        }

                        if (x.PropertyType == typeof(ReactiveCommand<object, Unit>))
                        {
                            (x.GetValue(this) as ReactiveCommand<object, Unit>)?.Dispose();
                        }

                    }
                }
                catch (Exception)
                {
                }
            });

            // Called only when the subscription and property steps complete; an exception there
            // jumps to the outer catch, which swallows it.
            GC.SuppressFinalize(this);
        }
        catch (Exception)
        {

        }
    }
    #endregion

}
