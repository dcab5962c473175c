/*
 * Holds a pallet Identifiant with entry and exit DateTimes; both are non-nullable, so an unset
 * exit reads DateTime.MinValue.
 */
using System;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Views
{
            public class Vue_Palette_Temps_Stockage
            {
            public System.Int64 Identifiant { get; set; }

          public System.DateTime Date_Entree { get; set; }

          public System.DateTime Date_Sortie { get; set; }

            }
}
