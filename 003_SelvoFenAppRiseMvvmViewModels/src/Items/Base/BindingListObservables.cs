using System;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Linq;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base
{
    /// <summary>
    /// The changes of a BindingList as observables: Changed when items are added, removed, moved
    /// or the list is reset; ItemChanged when a property of an item changes; TotalChanged when
    /// that property is an item's Total.
    /// </summary>
    public static class BindingListObservables
    {
        extension<T>(BindingList<T> list)
        {
            public IObservable<ListChangedEventArgs> Changed => list.ListChangedEvents().Where(e => e.ListChangedType != ListChangedType.ItemChanged);

            public IObservable<ListChangedEventArgs> ItemChanged => list.ListChangedEvents().Where(e => e.ListChangedType == ListChangedType.ItemChanged);

            public IObservable<ListChangedEventArgs> TotalChanged => list.ListChangedEvents().Where(e => e.ListChangedType == ListChangedType.ItemChanged && e.PropertyDescriptor?.Name == "Total");
        }

        private static IObservable<ListChangedEventArgs> ListChangedEvents<T>(this BindingList<T> list)
        {
            return Observable.FromEventPattern<ListChangedEventHandler, ListChangedEventArgs>(h => list.ListChanged += h, h => list.ListChanged -= h).Select(e => e.EventArgs);
        }
    }
}
