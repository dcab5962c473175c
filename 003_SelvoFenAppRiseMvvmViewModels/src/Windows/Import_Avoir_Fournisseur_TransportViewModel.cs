/*
 * Builds a selectable list of the transport detail lines from every invoice of one supplier,
 * loading it synchronously inside the constructor. It first fetches the supplier's invoices, then
 * each invoice's transport details, and wraps every detail in a SelectableObject. Result starts
 * false and nothing in this class changes it.
 */
using SelvoFen.App.Extensions;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

using FontAwesome.Sharp;
using SelvoFen.App.DataStores;
using SelvoFen.Helpers;
using ReactiveUI;
using NLog;
using Newtonsoft.Json.Linq;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    public class Import_Avoir_Fournisseur_TransportViewModel : ObservableViewModel
    {
        [Reactive]
        public bool Result { get; set; }

        [Reactive]
        public BindingList<SelectableObject<Vue_Detail_Facture_Fournisseur_Transport_List>> List { get; set; }

        #region Overrides handling

        /// <summary>
        /// Lists the transport lines of the supplier's invoices before the window shows them.
        /// </summary>
        public Import_Avoir_Fournisseur_TransportViewModel(Entities_Lists.Vue_Fournisseur_List fournisseur) : base()
        {
            Result = false;
            List = new BindingList<SelectableObject<Vue_Detail_Facture_Fournisseur_Transport_List>>();
            // Wait blocks the constructor until loading ends, so List is complete before
            // EndConstructor; a failure in either data store call comes back out of Wait as an
            // AggregateException.
            Task.Run(async () => await assignList(fournisseur)).Wait();
            EndConstructor();
        }

        /// <summary>
        /// Disposes the object.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }

        #endregion Overrides handling

        /// <summary>
        /// Two-level fetch: for two invoices with three and one transport lines, four wrapped items
        /// are passed to TryToAdd.
        /// </summary>
        private async Task assignList(Entities_Lists.Vue_Fournisseur_List fournisseur)
        {
            await (await DataAccessService.Current.FournisseurDataStore.GetFacture_FournisseursAsync(fournisseur)).ForEachAsync(async x =>
            {
                (await DataAccessService.Current.Facture_FournisseurDataStore.GetDetail_Facture_Fournisseur_TransportsAsync(x)).ForEach(y =>
                {
                    // Goes through TryToAdd on the shared List instead of building a new
                    // collection, so the instance created in the constructor is kept.
                    List.TryToAdd(new SelectableObject<Vue_Detail_Facture_Fournisseur_Transport_List>(y));
                });
            });
        }
    }
}
