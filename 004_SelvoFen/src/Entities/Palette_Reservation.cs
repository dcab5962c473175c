/*
 * Describes one reserved pallet with a label and a Switch flag, and inherits its creation details.
 * Clients and pallets are attached through Palette_Reservation_Client and
 * Palette_Reservation_Palette.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using System;

namespace SelvoFen.Entities
{
    /// <summary>
    /// EVO 2023 - Gestion des palettes réservées
    /// </summary>
    public class Palette_Reservation : EntityWithCreationInformations
    {
        [Title("Libelle")]
        public string Libelle { get; set; }
        /// <summary>
        /// Article and Contrat_Vente are both nullable, so a reservation may exist with neither
        /// set.
        /// </summary>
        [Hide(true)]
        public Int64? Article { get; set; }
        [Title("Swith Autorisé")]
        public bool Switch { get; set; }
        [Hide(true)]
        public long? Contrat_Vente { get; set; }

    }
}
