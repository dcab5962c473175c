using ReactiveUI.Fody.Helpers;
using System;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using ReactiveUI;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    /// <summary>
    /// Lets the user pick one client order to prepare on the given date for the caller's depot.
    /// </summary>
    public class Selection_Preparation_Commande_ClientViewModel : ObservableViewModel, IDisposable
    {
        private DateTime? date;
        private Depot depot;

        public Action Close;

        #region Properties
        [Reactive]
        public bool Result { get; set; }

        [Reactive]
        public BindingList<Vue_Commande_Client_List> List { get; set; }

        [Reactive]
        public Vue_Commande_Client_List List_Selected { get; set; }
        #endregion Properties

        #region Constructor
        public Selection_Preparation_Commande_ClientViewModel(Tuple<DateTime?, Depot> tupleDateDepot)
            : base()
        {
            this.Result = false;
            date = tupleDateDepot?.Item1;
            depot = tupleDateDepot?.Item2;

            this.List = new BindingList<Vue_Commande_Client_List>();
            // Skip(1) ignores the initial null, so the window closes only on a real selection;
            // Close must be set before that.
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
            // Orders of the caller's depot to prepare on the date (today when none is given); a
            // null result becomes an empty list.
            List = (await DataAccessService.Current.Commande_ClientDataStore.Get_Commande_A_PreparerAsync(date ?? DateTime.Today))
                ?.Where(x => x.Depot == depot?.Identifiant)
                ?.AsBindingList()
                ?? new BindingList<Vue_Commande_Client_List>();
        }

        public override void Dispose()
        {
            base.Dispose();
        }
        #endregion Methods
    }
}
