/*
 * Transport rate row: an optional price and pallet count, departure and arrival labels, and the
 * mapped country of each end, with no logic.
 */
using System;

namespace SelvoFen.Entities_Views
{
    public class Vue_Tarif_Transport_Moyen_Global_List
    {
        public double? Prix { get; set; }
        public int? Nombre_Palette { get; set; }
        public String Libelle_Depart { get; set; }
        public String Libelle_Arrivee { get; set; }
        public String MappedInformation_Pays_Arrivee { get; set; }
        public String MappedInformation_Pays_Depart { get; set; }
    }
}
