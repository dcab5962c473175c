/*
 * Pairs a Utilisateur value with a Type_Ticket value as two plain longs.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    public class Utilisateur_Type_Ticket
    {
        public long Utilisateur { get; set; }

        public long Type_Ticket { get; set; }
    }
}
