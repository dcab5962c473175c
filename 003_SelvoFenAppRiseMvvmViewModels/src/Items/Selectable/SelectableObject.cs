/*
 * Wraps an item so it can be marked selected. The constructor watches the inherited Selected flag,
 * and on each later change records the local time and then awaits an optional callback.
 */
using ReactiveUI.Fody.Helpers;
using ReactiveUI;
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable
{
    public class ISelectableObject : ReactiveObject
    {
        [Reactive]
        public bool Selected { get; set; } = false;
    }

    public class SelectableObject<T> : ISelectableObject where  T : class
    {
        /// <summary>
        /// Read at each change, so it can be set or replaced after construction; null means only
        /// the time is stamped.
        /// </summary>
        public Func<Task> WhatToDoWhenSelectionChanged = null;

        [Reactive]
        public T Item { get; set; } = null;

        [Reactive]
        public DateTime? dateTimeSelection { get; set; } = null;

        public SelectableObject(T item)
        {
            Item = item;
            Selected = false;
            
            // WhenAnyValue emits the current value on subscribe, and Skip(1) drops it, so
            // construction stamps no time and runs no callback.
            this.WhenAnyValue(x => x.Selected)
            .Skip(1)
            .Subscribe(async x =>
            {
                // Stamped before the callback runs, so the callback can read when the change
                // happened.
                dateTimeSelection = DateTime.Now;

                if (WhatToDoWhenSelectionChanged != null)
                {
                    await WhatToDoWhenSelectionChanged();
                }
            });
        }
    }
}
