/*
 * Wraps an entity of type T as a reactive row view model and fills it through a fixed, overridable
 * initialization pipeline. EndConstructor first runs the base command and menu setup. It then
 * awaits list loads, both the Initialize_0 hook and any tasks queued with AddLoadListTask, before
 * copying the entity's properties onto the view model. After that come the FK, NN, before-WhenAny,
 * WhenAny and after-WhenAny hooks, in that order, each an empty virtual for subclasses to
 * override. ToNewEntity goes the other way, copying view-model values into a fresh T.
 */
using SelvoFen.App.Rise.Mvvm.Helpers;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.Helpers;
using SelvoFen.Extensions;

namespace SelvoFen.App.Rise.Mvvm.ViewModels;

public class ObservableItemViewModel<T, TChild> : ObservableItemViewModel where T : class, TChild, new()
{
    [Reactive]
    public string Background_Color { get; set; }

    public T AssociatedItem { get; protected set; }

    protected List<Task> ListTachesLoadList = new List<Task>();


    public ObservableItemViewModel(T item)
    {
        AssociatedItem = item;
    }

    /// <summary>
    /// A row built without an entity (the list rows' parameterless constructors): AssociatedItem
    /// stays null until the row is filled.
    /// </summary>
    public ObservableItemViewModel() : this(null)
    {
    }

    public override void EndConstructor()
    {
        EndConstructor(true);
    }
    /// <summary>
    /// With waitInitialize true, the calling thread blocks until the whole pipeline finishes, so
    /// the item's values are on the view model when this returns. With false, the pipeline is
    /// started and this returns without waiting.
    /// </summary>
    public void EndConstructor(bool waitInitialize)
    {
        // The base sets IsLoading, builds commands and menus, and fires LoadedCommand before the
        // entity pipeline starts.
        base.EndConstructor();

        if (waitInitialize)
        //We need to wait initialize to get a complete item element
        {
            Task.Run(async () =>
            {
                await Initialize(AssociatedItem);
            }).Wait();
        }
        else
        {
            Initialize(AssociatedItem);
        }
    }

    public T GetAssociatedItem()
    {
        return AssociatedItem;
    }
   
    /// <summary>
    /// Yields once, then polls IsLoading every 20 ms until LoadedCommand clears it. There is no
    /// timeout, so it keeps waiting as long as IsLoading stays true.
    /// </summary>
    public async Task WaitUntilEndOfLoadingAsync(bool waitComboBox = false)
    {
        //This is specific to desktop not to Uwp
        await Task.Delay(1);
        while (IsLoading)
        {
            await Task.Delay(20);
        }
        if (waitComboBox == true)
        {
            await WaitUntilEndOfLoading_ComboboxcollectionAsync();
        }
    }

    /// <summary>
    /// Reflects over every public property and awaits WaitForLoaded on each one that currently
    /// holds an IComboBoxCollection, then writes the elapsed time to the console.
    /// </summary>
    public async Task WaitUntilEndOfLoading_ComboboxcollectionAsync()
    {
        var watch2 = new System.Diagnostics.Stopwatch();
        watch2.Start();
        await this.GetType()
            .GetProperties().ToList().ForEachAsync(async x =>
            {
                if (x.GetValue(this) is IComboBoxCollection temp)
                {
                    await temp.WaitForLoaded();
                }
            });

        watch2.Stop();
        Console.WriteLine($"Temps d'attente des combobox collection = {watch2.Elapsed.Humanize()}");
    }

    /// <summary>
    /// Task.Run starts the load at once. It is awaited only by the WhenAll in Initialize, so a task
    /// added after that point is not awaited there.
    /// </summary>
    public void AddLoadListTask(Func<Task> LoadListTask)
    {
        ListTachesLoadList.Add(Task.Run(LoadListTask));
    }

    protected async Task Initialize(T item)
    {
        await Initialize_0_LoadListsAsync();

        // The lists must be filled before SetProperties copies the item's values, so that values
        // bound to those lists have entries to match.
        await Task.WhenAll(ListTachesLoadList.ToArray());
        //Somtimes, binding fails like "categorietache" so this is used to fix this issue
        this.SetProperties(item);

        await Initialize_1_FKAsync(AssociatedItem);
        await Initialize_2_NNAsync(AssociatedItem);
        // Runs after the FK and NN hooks and before Initialize_3_WhenAnyAsync; the after-hook runs
        // once that returns.
        await Initialize_4_FromEntitySpecifics_BeforeInitiateWhenAny(AssociatedItem);

        await Initialize_3_WhenAnyAsync(AssociatedItem);
        await Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(AssociatedItem);
    }


    public virtual async Task Initialize_0_LoadListsAsync()
    {
        await Task.Delay(0);
    }

    public virtual async Task Initialize_1_FKAsync(T item)
    {
        await Task.Delay(0);
    }

    public virtual async Task Initialize_2_NNAsync(T item)
    {
        await Task.Delay(0);
    }

    public virtual async Task Initialize_3_WhenAnyAsync(T item)
    {
        await Task.Delay(0);
    }

    public virtual async Task Initialize_4_FromEntitySpecifics_BeforeInitiateWhenAny(T item)
    {
        await Task.Delay(0);
    }

    public virtual async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(T item)
    {
        await Task.Delay(0);
    }


    /// <summary>
    /// The new() constraint allows the blank T. SetProperties(this) copies the view-model values
    /// into it, and ToNewEntitySpecifics can then adjust the result, which it returns unchanged by
    /// default.
    /// </summary>
    public T ToNewEntity()
    {
        return ToNewEntitySpecifics(new T().SetProperties(this));
    }

    public virtual T ToNewEntitySpecifics(T item)
    {
        return item;
    }
}
