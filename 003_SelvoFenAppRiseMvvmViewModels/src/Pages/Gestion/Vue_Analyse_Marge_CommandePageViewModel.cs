/*
 * Loads order margin analysis rows between two dates from Commande_ClientDataStore and sorts them
 * by delivery date. It returns null for all three security keys.
 */
using SelvoFen.Constants;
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
    ///     <para>ViewModel for the Vue_Analyse_Marge_Commande_Page.</para>
    /// </summary>
    public class Vue_Analyse_Marge_CommandePageViewModel : CrudPageViewModel<Vue_Analyse_Marge_Commande>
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
        /// The dates are non-nullable, unlike on the movements page. An unset value stays at
        /// default(DateTime), which is DateTime.MinValue.
        /// </summary>
        [Reactive]
        public System.DateTime Date_Debut { get; set; }
        [Reactive]
        public System.DateTime Date_Fin { get; set; }

        #endregion

        #region Implementations overrides

        /// <summary>
        ///     <para>Get all items.</para>
        /// </summary>
        protected override async Task<IEnumerable<Vue_Analyse_Marge_Commande>> GetAllItemsAsync(CancellationToken cts)
        {
            // Neither date is checked, so the query always runs with the current values, defaults
            // included.
            IEnumerable<Vue_Analyse_Marge_Commande> Items = await App.Services.DataAccessService.Current.Commande_ClientDataStore.GetVue_Analyse_Marge_CommandeWithDatesAsync(this.Date_Debut, this.Date_Fin);
            // The rows are sorted ascending by Date_Livraison, and the sort runs lazily on
            // enumeration.
            return Items.OrderBy(tr => tr.Date_Livraison);
        }

        #endregion
    }
}
