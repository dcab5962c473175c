/*
 * Tracks one exchange with an environmental-impact service: a state code, JSON sent and received,
 * linked article or detail, request id and date, climate impact per kg and per unit, LCI details
 * and a stored file location.
 */
using SelvoFen.Entities.Base;
using System;

namespace SelvoFen.Entities
{
    public partial class ecopath_request : EntityWithoutCreationInformations
    {
        public int etat { get; set; }
        public string jsondataSent { get; set; }
        public string jsondataReceived { get; set; }
        public long? article { get; set; }
        public long? detail { get; set; }
        public long? id_requete { get; set; }
        public DateTime? date_request { get; set; }
        /// <summary>
        /// Both impact figures are nullable, so a row can exist without any result stored.
        /// </summary>
        public double? impact_climatique_par_kg { get; set; }
        public double? impact_climatique_par_unite { get; set; }
        public string details_LCI { get; set; }
        public string fileLocation { get; set; }

        public ecopath_request()
        {

        }
    }
}
