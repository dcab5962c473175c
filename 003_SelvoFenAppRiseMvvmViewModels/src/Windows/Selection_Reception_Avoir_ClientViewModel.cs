/*
 * Lists the client credit notes that are due for reception on a date, and closes itself once the
 * user picks one. The constructor takes the date and depot from the tuple, starts with an empty
 * list, and watches the selected item. Initialize then replaces the list with the data store's
 * result. The caller must assign Close before any selection is made, because the subscription
 * calls it directly right after setting Result to true.
 */
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Splat;
using ReactiveUI;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.Extensions;


using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    public class Selection_Reception_Avoir_ClientViewModel : ObservableViewModel, IDisposable
    {
        private DateTime? date;
        private Depot depot;

        public Action Close;

        #region Properties
        [Reactive]
        public bool Result { get; set; }

        [Reactive]
        public BindingList<Vue_Avoir_Client_List> List { get; set; }

        [Reactive]
        public Vue_Avoir_Client_List List_Selected { get; set; }
        #endregion Properties

        #region Constructor
        public Selection_Reception_Avoir_ClientViewModel(Tuple<DateTime?, Depot> tupleDateDepot)
            : base()
        {
            this.Result = false;
            date = tupleDateDepot.Item1;
            depot = tupleDateDepot.Item2;

            this.List = new BindingList<Vue_Avoir_Client_List>();
            // Skip(1) drops the value that WhenAnyValue emits straight away on subscribing, so
            // only a later change of selection marks Result and closes the window.
            this.WhenAnyValue(x => x.List_Selected).Skip(1).Subscribe(x =>
                {
                    this.Result = true;
                    Close();
                });

            EndConstructor();
        }
        #endregion

        #region Methods
        protected async override Task Initialize()
        {
            // A null date falls back to today, and a null result from the data store becomes an
            // empty list, so List is never left null.
            List = (await DataAccessService.Current.Avoir_ClientDataStore.Get_Avoir_A_ReceptionnerAsync(date ?? DateTime.Today))?.AsBindingList() ?? new BindingList<Vue_Avoir_Client_List>();
        }

        #region Dispose
        public override void Dispose()
        {
            base.Dispose();
        }
        #endregion Dispose
        #endregion Methods
    }
}
