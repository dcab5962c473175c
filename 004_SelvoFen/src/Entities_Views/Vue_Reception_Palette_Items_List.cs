/*
 * Palette item row holding an SSCC, the lot and DLUO as MappedInformation values, and a weight.
 * Identifiant is the only property here without a Title.
 */
using SelvoFen.Attributes;
using System;

namespace SelvoFen.Entities_Views
{
    public class Vue_Reception_Palette_Items_List
    {
        public long Identifiant { get; set; }
        [Title("SSCC")]
        public string SSCC { get; set; }
        [Title("Lot")]
        public string MappedInformation_Lot { get; set; }
        [Title("DLUO")]
        public DateTime MappedInformation_DLUO { get; set; }
        [Title("Poids")]
        public double Poids { get; set; }
    }
}
