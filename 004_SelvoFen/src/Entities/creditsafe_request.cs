/*
 * Logs one credit-check request: the raw JSON payload, the entreprise key and an optional request
 * timestamp.
 */
using SelvoFen.Entities.Base;
using System;

namespace SelvoFen.Entities
{
    public partial class creditsafe_request : EntityWithoutCreationInformations
    {
        public string jsondata { get; set; }
        public long entreprise { get; set; }
        public DateTime? date_request { get; set; }

        public creditsafe_request()
        {

        }
    }
}
