/*
 * Standalone customer-order row for a reduced list: ids and dates are nullable, and the client
 * appears both as an id and as a mapped name.
 */
using System;

namespace SelvoFen.Entities_Lists_Light
{
    public class Vue_Commande_Client_List_Light
    {
        public long Identifiant { get; set; }
        public string Numero { get; set; }
        public long? Client { get; set; }
        public DateTime? Date_Commande { get; set; }
        public DateTime? Date_Depart { get; set; }
        public long? Depot { get; set; }
        public bool Parti_Camion { get; set; }
        public bool Surcharge_Fret { get; set; }
        public DateTime? Date_Livraison { get; set; }
        public string MappedInformation_Client { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value reads 0 rather than null.
        /// </summary>
        public double Reste_A_Preparer { get; set; }
        public string Code_Couleur { get; set; }
    }
}
