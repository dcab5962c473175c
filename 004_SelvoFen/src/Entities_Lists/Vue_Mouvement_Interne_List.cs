/*
 * Adds titled text columns to an internal stock movement, pairing source (OUT) and destination
 * (IN) for depot, pallet and address, plus movement type, employee and lot.
 */
using System;

using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Mouvement_Interne_List : Mouvement_Interne
    {
        [Title("Type mouvement")]
        public string MappedInformation_Type_Mouvement_Interne { get; set; }

        /// <summary>
        /// Each OUT and IN field is a separate, independently set string, and nothing here ties a
        /// pair together or checks that its two values differ.
        /// </summary>
        [Title("Dépôt OUT")]
        public string MappedInformation_Depot_OUT { get; set; }

        [Title("Dépôt IN")]
        public string MappedInformation_Depot_IN { get; set; }

        [Title("Palette OUT")]
        public string MappedInformation_Palette_OUT { get; set; }

        [Title("Palette IN")]
        public string MappedInformation_Palette_IN { get; set; }

        /// <summary>
        /// The address pair is declared IN first and then OUT, the reverse of the depot and pallet
        /// pairs above.
        /// </summary>
        [Title("Adresse IN")]
        public string MappedInformation_Adresse_Depot_IN { get; set; }

        [Title("Adresse OUT")]
        public string MappedInformation_Adresse_Depot_OUT { get; set; }

        [Title("Salarié")]
        public string MappedInformation_Salarie_Saisie { get; set; }

        [Title("Lot")]
        public string MappedInformation_Lot { get; set; }

        public Vue_Mouvement_Interne_List() { }
    }
}
