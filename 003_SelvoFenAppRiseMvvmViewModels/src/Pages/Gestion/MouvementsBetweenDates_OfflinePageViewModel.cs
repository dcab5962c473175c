/*
 * Lists palette movements with valuation for a date range and a depot, and returns null for all
 * three security keys. Header loading fills the depot list and preselects the depot with
 * identifier 1. Item loading reads the reactive filter properties Date_Debut, Date_Fin, Non_Solde,
 * Depot_Selected and Date_Solde. It then picks one of two PaletteDataStore queries and orders the
 * rows by DateEvenement.
 */
using SelvoFen.Constants;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Strings.Enums;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Gestion
{
    /// <summary>
    ///     <para>ViewModel for the MouvementsBetweenDates_OfflinePage.</para>
    /// </summary>
    public class MouvementsBetweenDates_OfflinePageViewModel : CrudPageViewModel<MouvementsBetweenDates_Offline_Valo>
    {
        #region Proprietes

        /// <summary>
        ///     <para>GetSecurityKey_Add.</para>
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add() => null;

        /// <summary>
        ///     <para>GetSecurityKey_Edit.</para>
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Edit() => null;

        /// <summary>
        ///     <para>GetSecurityKey_Delete.</para>
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Delete() => null;


        /// <summary>
        ///     <para>Date_Debut.</para>
        /// </summary>
        [Reactive]
        public System.DateTime? Date_Debut { get; set; }

        /// <summary>
        ///     <para>Date_Fin.</para>
        /// </summary>
        [Reactive]
        public System.DateTime? Date_Fin { get; set; }

        /// <summary>
        ///     <para>Date_Solde.</para>
        /// </summary>
        [Reactive]
        public System.DateTime? Date_Solde { get; set; }

        /// <summary>
        ///     <para>Non_Solde.</para>
        /// </summary>
        [Reactive]
        public bool Non_Solde { get; set; }

        /// <summary>
        ///     <para>Depot_Selected.</para>
        /// </summary>
        [Reactive]
        public Vue_Depot_List Depot_Selected { get; set; }

        /// <summary>
        ///     <para>List_Depot.</para>
        /// </summary>
        [Reactive]
        public IEnumerable<Vue_Depot_List> List_Depot { get; set; }

        #endregion

        #region Implementations overrides

        /// <summary>
        ///     <para>Load header zone.</para>
        /// </summary>
        protected override async Task LoadHeaderZoneAsync()
        {
            List_Depot = await App.Services.DataAccessService.Current.DepotDataStore.GetViewItemsAsync(false);
            // If the list is null or has no depot with identifier 1, Depot_Selected becomes null,
            // and the queries then send depot 0.
            Depot_Selected = List_Depot?.FirstOrDefault(x => x.Identifiant == 1);
        }

        /// <summary>
        ///     <para>Get all items.</para>
        /// </summary>
        protected override async Task<IEnumerable<MouvementsBetweenDates_Offline_Valo>> GetAllItemsAsync(CancellationToken cts)
        {
            // The default is an empty list, so when either date is missing no query runs and an
            // empty sequence is returned.
            IEnumerable<MouvementsBetweenDates_Offline_Valo> items = new List<MouvementsBetweenDates_Offline_Valo>();
            // Both dates must be set. When Non_Solde is true, the query without Date_Solde is
            // used. Otherwise Date_Solde is passed along, and it may still be null.
            if (Date_Fin != null)
                if (Date_Debut != null)
                    items = Non_Solde ?
                        await App.Services.DataAccessService.Current.PaletteDataStore.GetMouvementsBetweenDates_OfflineValoNon_SoldeAsync(Date_Debut, Date_Fin, Depot_Selected?.Identifiant ?? 0) :
                        await App.Services.DataAccessService.Current.PaletteDataStore.GetMouvementsBetweenDates_OfflineValoAsync(Date_Debut, Date_Fin, Depot_Selected?.Identifiant ?? 0, Date_Solde);

            // OrderBy is deferred, so the ascending sort by DateEvenement happens when the caller
            // enumerates the result.
            return items.OrderBy(tr => tr.DateEvenement);
        }

        #endregion
    }
}
