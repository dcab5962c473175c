/*
 * Holds lot data for one pallet: Int64 pallet, lot and article identifiers, the lot number and a
 * blocking-state string. DLUO is a non-nullable DateTime, so it reads DateTime.MinValue when
 * unset, while DistanceDLUO and DLUOUnTiers are int? and may be null.
 */
using System;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Views
{
            public class Palette_Lot_Calcul_DLUO_UnTiers
            {
            public System.Int64 PaletteIdentifiant { get; set; }

        public System.Int64 LotIdentifiant { get; set; }

        public System.Int64 ArticleIdentifiant { get; set; }

        public System.String NumeroLot { get; set; }

        public System.DateTime DLUO { get; set; }

        public Nullable<int> DistanceDLUO { get; set; }

        public Nullable<int> DLUOUnTiers { get; set; }

        public System.String EtatBlocage { get; set; }

            }
}
