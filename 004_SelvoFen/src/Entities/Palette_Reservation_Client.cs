using System;

namespace SelvoFen.Entities
{
    /// <summary>
    /// EVO 2022 - Gestion des palettes réservées
    /// Défini quelles palettes ou groupes de palettes peuvent être associés à un palette réservée pour un client donné
    /// </summary>
    public class Palette_Reservation_Client
    {
        /// <summary>
        /// Join row linking a reserved pallet to one client; the pair itself is the key.
        /// </summary>
        public Int64 Palette_Reservation { get; set; }
        public Int64 Client { get; set; }
       
    }
}
