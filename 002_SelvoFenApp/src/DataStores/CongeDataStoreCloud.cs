using Akavache;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    //class to read conge, assure CRUD operation
    public class CongeDataStoreCloud : BaseDataStoreCloud<Conge, Vue_Conge_List>
    {

        #region CreateConge

        /// <summary>
        /// "Conges" is the route prefix used as ApiItemName, and items are keyed by Identifiant.
        /// </summary>
        public CongeDataStoreCloud() : base("Conges", (x) => x.Identifiant)
        {
        }

        #endregion

        #region Calendrier

        /// <summary>
        /// Lit le calendrier des congés du service
        /// </summary>
        /// <param name="service"></param>
        /// <returns></returns>
        public async Task<IEnumerable<Calendrier_Conge>> GetCalendrierAsync(long? service)
        {
            // A null service is sent as 0, so the URL always has a segment; the server decides
            // what 0 means.
            Task<IEnumerable<Calendrier_Conge>> tRes = GetListOnlyIfConnected<Calendrier_Conge>($"{ApiItemName}/Calendrier/{service.GetValueOrDefault()}", this);
            return await tRes;
        }

        /// <summary>
        /// Lit le calendrier des congés des services
        /// </summary>
        /// <param name="services"></param>
        /// <returns></returns>
        public async Task<IEnumerable<Calendrier_Conge>> GetCalendrierWithServicesAsync(List<Vue_Service_List> services)
        {
            // A null list sends "0" in place of the joined identifiers, so the route never ends in
            // an empty segment.
            Task<IEnumerable<Calendrier_Conge>> tRes = GetListOnlyIfConnected<Calendrier_Conge>($"{ApiItemName}/Calendrier/Services/{services?.ExplodeForUrl(x=>x.Identifiant.ToString(), "0")??"0"}", this);
            return await tRes;
        }

        /// <summary>
        /// Lit le calendrier des congés des salariés
        /// </summary>
        /// <param name="salaries"></param>
        /// <returns></returns>
        public async Task<IEnumerable<Calendrier_Conge>> GetCalendrierWithSalariesAsync(List<Vue_Salarie_List> salaries)
        {
            // Same rule as the services calendar: a null list of employees becomes "0" in the URL.
            Task<IEnumerable<Calendrier_Conge>> tRes = GetListOnlyIfConnected<Calendrier_Conge>($"{ApiItemName}/Calendrier/Salaries/{salaries?.ExplodeForUrl(x => x.Identifiant.ToString(), "0") ?? "0"}", this);
            return await tRes;
        }

        #endregion


        #region GetCongeWithSalarieDate

        /// <summary>
        /// Retourne les congés du salarié à la date
        /// </summary>
        /// <param name="idsalarie"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public async Task<IEnumerable<Vue_Conge_List>> GetCongeWithSalarieDateAsync(long idsalarie, DateTime date)
        {
            // Only the date part is put in the URL, so any time of day on the same date gives the
            // same request.
            Task<IEnumerable<Vue_Conge_List>> tRes = GetListOnlyIfConnected<Vue_Conge_List>($"{ApiItemName}/GetCongeWithSalarieDate/{idsalarie}/{DateTimeConverter.ConvertForUrlWithoutTime(date)}",this);
            return await tRes;
        }

        #endregion

        #region GetSoldeRTTWithYearAndSalarie

        /// <summary>
        /// Retourne le solde de congé du salarié
        /// </summary>
        /// <param name="annee"></param>
        /// <param name="idsalarie"></param>
        /// <param name="idconge">Conge envy d'otre modifier</param>
        /// <returns></returns>
        public async Task<double> GetSoldeRTTWithYearAndSalarieAsync(int annee, long idsalarie, long idconge)
        {
            // idconge is the leave being edited and is passed with the year and employee so the
            // server can compute the balance for it.
            Task<double> tRes = GetItemOnlyIfConnected<double>($"{ApiItemName}/GetSoldeRTTWithYearAndSalarie/{annee}/{idsalarie}/{idconge}", this);

            return await tRes;
        }

        #endregion

        #region GetSoldeAFJWithYearAndSalarie

        /// <summary>
        /// Retourne le solde de congé du salarié
        /// </summary>
        /// <param name="annee"></param>
        /// <param name="idsalarie"></param>
        /// <param name="idconge"></param>
        /// <returns></returns>
        public async Task<double> GetSoldeAFJWithYearAndSalarieAsync(int annee, long idsalarie, long idconge)
        {
            // Same route shape as the RTT balance: year, then employee, then the leave being
            // edited.
            Task<double> tRes = GetItemOnlyIfConnected<double>($"{ApiItemName}/GetSoldeAFJWithYearAndSalarie/{annee}/{idsalarie}/{idconge}", this);

            return await tRes;
        }

        #endregion

        #region SendCongesToRSMAsync

        /// <summary>
        /// Envoie les congés à la date
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public async Task<bool> SendCongesToRSMAsync(DateTime date)
        {
            // This goes through the item read helper, so the export is triggered by a read of this
            // route; the bool is the server's reply.
            Task<bool> tRes = GetItemOnlyIfConnected<bool>($"{ApiItemName}/SendCongesToRSM/{DateTimeConverter.ConvertForUrlWithoutTime(date)}", this);

            return await tRes;
        }

        #endregion

    }
}
