/*
 * Lists the supplier orders that are due for reception on a date and belong to the given depot,
 * and closes itself once the user picks one. The constructor stores the date and depot, starts
 * with an empty list and watches the selected item. Initialize filters and sorts the data store's
 * result before binding it. Close must be assigned before any selection, because the subscription
 * calls it directly after setting Result to true.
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
    public class Selection_Reception_Commande_FournisseurViewModel : ObservableViewModel, IDisposable
    {
        private DateTime? date;
        private Depot depot;

        public Action Close;

        #region Properties
        [Reactive]
        public bool Result { get; set; }

        [Reactive]
        public BindingList<Vue_Commande_Fournisseur_List> List { get; set; }

        [Reactive]
        public Vue_Commande_Fournisseur_List List_Selected { get; set; }
        #endregion Properties

        #region Constructor
        public Selection_Reception_Commande_FournisseurViewModel(Tuple<DateTime?, Depot> tupleDateDepot)
            : base()
        {
            this.Result = false;
            date = tupleDateDepot.Item1;
            depot = tupleDateDepot.Item2;

            this.List = new BindingList<Vue_Commande_Fournisseur_List>();
            // Skip(1) ignores the first value that WhenAnyValue emits on subscribing, so only a
            // real selection closes the window.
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
            // The date falls back to today when it is null. OrderBy on a boolean puts false first,
            // so orders that still have a quantity to receive come before orders with 0 left. Each
            // group is then ordered by delivery date, for example an open order due on the 5th
            // comes before an open order due on the 9th, and both come before a finished one. A
            // null result gives an empty list.
            List = (await DataAccessService.Current.Commande_FournisseurDataStore.Get_Commande_A_ReceptionnerAsync(date ?? DateTime.Today))
                ?.Where(x => x.Depot == depot?.Identifiant)
                ?.OrderBy(x => x.Reste_A_Receptionner == 0)
                ?.ThenBy(x => x.Date_Livraison)
                ?.AsBindingList()
                ?? new BindingList<Vue_Commande_Fournisseur_List>();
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
