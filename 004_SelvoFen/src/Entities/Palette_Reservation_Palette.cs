using System;

namespace SelvoFen.Entities
{
    /// <summary>
    /// EVO 2023 - Gestion des palettes réservées
    /// Défini quelles palettes ou groupes de palettes peuvent être associés à un palette réservée pour un client donné
    /// </summary>
   public class Palette_Reservation_Palette
    {
        /// <summary>
        /// Join row linking a reserved pallet to one pallet; it has no own identifier, so the pair
        /// itself is the key.
        /// </summary>
        public Int64 Palette_Reservation { get; set; }
        public Int64 Palette{ get; set; }
       
    }
}
