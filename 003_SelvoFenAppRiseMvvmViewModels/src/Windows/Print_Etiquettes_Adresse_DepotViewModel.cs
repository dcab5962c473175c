/*
 * Fills a list of selectable depot address rows, fetched from the Adresse_Depot data store, for a
 * label-printing window, along with a boolean Result flag. Loading is synchronous from the
 * caller's point of view. The constructor runs the async fetch on a thread-pool task and blocks on
 * Wait, so List is already filled when EndConstructor runs and when the constructor returns.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using System.ComponentModel;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.DataStores;
using SelvoFen.Entities;
using SelvoFen.Extensions;
using ReactiveUI;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    public class Print_Etiquettes_Adresse_DepotViewModel : ObservableViewModel, IDisposable
    {
        #region Properties

        #region Result
        private bool result;
        /// <summary>
        ///     Property of type bool.
        ///     Set default value in the class constructor.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive]
        public bool Result { get { return result; } set { this.RaiseAndSetIfChanged(ref result, value); } }
        #endregion Result

        #region List
        private BindingList<SelectableObject<Vue_Adresse_Depot_List>> list;
        /// <summary>
        ///     Property of type BindingList<SelectableObject<Vue_Adresse_Depot_List>>.
        ///     Set default value in the class constructor.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive]
        public BindingList<SelectableObject<Vue_Adresse_Depot_List>> List { get { return list; } set { this.RaiseAndSetIfChanged(ref list, value); } }
        #endregion List
        #endregion Properties

        public Print_Etiquettes_Adresse_DepotViewModel()
        {
            // Set default values
            Result = false;
            // Created empty before the fetch because the task adds rows into this list rather than
            // replacing it.
            List = new BindingList<SelectableObject<Vue_Adresse_Depot_List>>();

            // Task.Run moves the awaited fetch off the calling thread, and Wait blocks until it
            // finishes. If the fetch throws, the error comes out of the constructor wrapped in an
            // AggregateException.
            Task.Run(async () =>
            {
                (await DataAccessService.Current.Adresse_DepotDataStore.GetViewItemsAsync()).ForEach(c => List.TryToAdd(new SelectableObject<Vue_Adresse_Depot_List>(c)));
            }).Wait();

            // Called after the fetched rows have been added.
            EndConstructor();
        }

        #region IDisposable Support
        public override void Dispose()
        {
            base.Dispose();
        }
        #endregion IDisposable Support
    }
}
