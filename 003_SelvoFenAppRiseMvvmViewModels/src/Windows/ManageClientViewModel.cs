/*
 * Wraps a caller-supplied collection of client rows as selectable items for a window, alongside a
 * boolean Result flag, both exposed as reactive properties. The constructor takes a one-time
 * snapshot of the clients, so later changes to the caller's collection do not reach List.
 */
using System;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using System.ComponentModel;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.DataStores;
using SelvoFen.Entities;
using ReactiveUI;
using System.Collections.ObjectModel;
using System.Linq;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    public class ManageClientViewModel : ObservableViewModel, IDisposable
    {
        #region Properties

        #region Result
        /// <summary>
        /// Starts false, and the constructor is the only place in this class that assigns it.
        /// </summary>
        private bool result;
        /// <summary>
        ///     Property of type bool.
        ///     Set default value in the class constructor.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive]
        public bool Result { get { return result; } set { this.RaiseAndSetIfChanged(ref result, value); } }
        #endregion Result

        #region List
        private BindingList<SelectableObject<Vue_Client_List>> list;
        /// <summary>
        ///     Property of type BindingList<SelectableObject<Vue_Client_List>>.
        ///     Set default value in the class constructor.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive]
        public BindingList<SelectableObject<Vue_Client_List>> List { get { return list; } set { this.RaiseAndSetIfChanged(ref list, value); } }
        #endregion List
        #endregion Properties

        /// <summary>
        /// Lists the clients given by the opener.
        /// </summary>
        public ManageClientViewModel(ObservableCollection<Vue_Client_List> clients) : base()
        {
            Result = false;
            // A null clients argument gives an empty list instead of an exception. Each client is
            // wrapped in its own SelectableObject, and ToList copies them, so items the caller
            // later adds or removes do not appear here.
            List = new BindingList<SelectableObject<Vue_Client_List>>((clients ?? new ObservableCollection<Vue_Client_List>()).Select(x => new SelectableObject<Vue_Client_List>(x)).ToList());
            // Runs only after both properties have their starting values.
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
