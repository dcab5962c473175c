/*
 * Row tying an integer Franco and a Montant_Transport amount to one Contrat_Vente value, with its
 * own Identifiant.
 */
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Contrat_Vente_Transport
    {
        public long Identifiant { get; set; }
        public long Contrat_Vente { get; set; }
        public int Franco { get; set; }
        public double Montant_Transport { get; set; }
    }
}
