/*
 * Binds Ticket_Demandeur to the NN variant of the cloud base, with two selectors, Ticket and
 * Demandeur, instead of one Identifiant.
 */
using SelvoFen.Entities;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Services;
using SelvoFen.Strings;

namespace SelvoFen.App.DataStores
{
    public class Ticket_DemandeurDataStoreCloud : BaseDataStoreCloudNN<SelvoFen.Entities.Ticket_Demandeur, Entities_Lists.Vue_Ticket_Demandeur_List>
    {
        public Ticket_DemandeurDataStoreCloud() : base("Ticket_Demandeurs", x => x.Ticket, x => x.Demandeur) { }
    }
}
