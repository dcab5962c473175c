/*
 * Carrier fields layered on Fournisseur; only Commentaire_Transporteur gets a title, and every
 * other field here is marked Hide.
 */
using SelvoFen.Attributes;

using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Transporteur : Fournisseur
    {
        /// <summary>
        /// Inside this class the simple name Fournisseur means this long property rather than the
        /// base type, so qualify the type if it is needed here.
        /// </summary>
        [Hide]
        public long Fournisseur { get; set; }
        [Hide]
        public string URL_Tracking { get; set; }
        [Hide]
        public long? Taux_TVA_Transport { get; set; }
        [Title(ResourceKeys.Commentaire)]
        public string Commentaire_Transporteur { get; set; }
        [Hide]
        public bool Non_Echange_Palette { get; set; }
        [Hide]
        /// <summary>
        /// Code client chez le transporteur
        /// </summary>
        public string Identifiant_Client { get; set; }
    }
}
