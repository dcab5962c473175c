/*
 * Extends a client order line with package and pallet quantities and with the stock available at
 * the order's departure date. The constructor runs blocking data store calls in order: fetch the
 * order, fetch the stock at that date, add back the line's own quantity, then adjust for
 * quantities reserved by other clients.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using ReactiveUI.Fody.Helpers;

using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.Extensions;

using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    public class Vue_Detail_Commande_Client_List_Supplement : Vue_Detail_Commande_Client_List
    {
        /// <summary>
        /// A null PCB size counts as 1, so the undivided quantity is returned.
        /// </summary>
        public double Qte_Reste_A_Livrer_Colis { get { return Qte_Reste_A_Livrer / PCB_Colis.GetValueOrDefault(1); } }
        public double Qte_Reste_A_Livrer_Palette { get { return Qte_Reste_A_Livrer / PCB_UVC_Palette.GetValueOrDefault(1); } }

        [Reactive]
        public double Qte_A_Date_Depart_Commande { get; set; } // Tient compte de la quantité réservée par d'autres clients

        [Reactive]
        public double Qte_Reserve { get; set; }

        #region Constructor
        /// <summary>
        /// With no line, the order lookup receives null. Then only the reservation queries run,
        /// using 0 for the article and client.
        /// </summary>
        public Vue_Detail_Commande_Client_List_Supplement() : this(null) { }

        public Vue_Detail_Commande_Client_List_Supplement(Vue_Detail_Commande_Client_List ligne) : base()
        {
            Vue_Commande_Client_List cmde = null;
            // Task.Run with Wait blocks the constructor until the order view is loaded.
            Task.Run(async () => cmde = await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(ligne?.Commande_Client, false)).Wait();

            double resultat = 0;
            Vue_Stock_Article_List_A_Date vue_stock = new Vue_Stock_Article_List_A_Date();
            // The stock lookup needs both the line and its order, so it runs only when both are known.
            if (cmde != null && ligne != null)
                Task.Run(async () => vue_stock = await DataAccessService.Current.Vue_Stock_Articles_ListDataStore.Get_A_Date_And_Article_And_Depot_Production_ValideAsync(cmde.Date_Depart, ligne.Article, cmde.Depot)).Wait();
            // Example: a stock difference of 40 plus a line quantity of 10 gives 50. A missing
            // stock row counts as 0.
            resultat = (vue_stock?.Quantite_UVC_Difference ?? 0) + (ligne?.Quantite ?? 0);
            this.Qte_A_Date_Depart_Commande = resultat;

            Qte_Reserve = 0;
            // GetQteReserveParDautresClients also assigns Qte_Reserve itself, so the property is
            // set twice to the same value.
            Task.Run(async () => Qte_Reserve = await this.GetQteReserveParDautresClients(ligne, cmde)).Wait();

            // The adjustment only happens when other clients hold a positive reservation. For
            // example, 50 − 30 reserved + 5 reserved in this order gives 25.
            if (Qte_Reserve > 0)
            {
                var v = Task.Run(async () => await this.GetQteReserveParAutresClientsDansCetteCommande(ligne, cmde)).Result;
                Qte_A_Date_Depart_Commande =
                    Qte_A_Date_Depart_Commande // Quantité restante à la commande départ
                    - Qte_Reserve // Qté réservée par les autres clients
                    + v // Plus celle réservée dans cette commande
                    ;
            }
        }

        private async Task<double> GetQteReserveParAutresClientsDansCetteCommande(Vue_Detail_Commande_Client_List ligne, Vue_Commande_Client_List cmde)
        {
            // A missing line or order falls back to 0 for the identifiers and to today for the
            // date. A null quantity counts as 0.
            return (await DataAccessService.Current.Palette_ReservationDataStore.GetQuantiteCommandeClientWithArticleReservationExclusionClient(ligne?.Article ?? 0, cmde?.Client ?? 0, cmde?.Depot ?? 0, cmde?.Date_Depart ?? DateTime.Today)).GetValueOrDefault();
        }

        private async Task<double> GetQteReserveParDautresClients(Vue_Detail_Commande_Client_List ligne, Vue_Commande_Client_List cmde)
        {
            return Qte_Reserve = await DataAccessService.Current.Palette_ReservationDataStore.GetQteReserveParDautresClientsAsync(ligne?.Article ?? 0, cmde?.Client ?? 0);
        }
        #endregion
    }
}
