/*
 * Holds a Quantite of one Type_Palette for one Transporteur, with an optional Depot, an optional
 * Fournisseur and an optional Date_Depot.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities
{
    public class Depot_Palette : EntityWithCreationInformations
    {
        [Hide(true)]
        public long Transporteur { get; set; }
        [Hide(true)]
        public long Type_Palette { get; set; }
        /// <summary>
        /// Depot and Fournisseur are both nullable, and nothing here requires exactly one of them
        /// to be set.
        /// </summary>
        [Hide(true)]
        public long? Depot { get; set; }
        [Hide(true)]
        public long? Fournisseur { get; set; }
        [Title(ResourceKeys.Quantite)]
        public int Quantite { get; set; }  
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.Date_Depot)]
        public DateTime? Date_Depot { get; set; }
    }
}
