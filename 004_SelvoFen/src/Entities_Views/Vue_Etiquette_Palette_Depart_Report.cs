/*
 * Plain row with a settable long Identifiant, a long IdCommande, text fields, a nullable int
 * Intercalaire and a non-nullable Date_Depart. Date_Depart reads as DateTime.MinValue when unset.
 */
using System;
using SelvoFen.Entities.Base;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Views
{
    public class Vue_Etiquette_Palette_Depart_Report
    {
        public long Identifiant { get; set; }

        public long IdCommande { get; set; }

        public string Numero { get; set; }

        public int? Intercalaire { get; set; }

        public string Numero_CDC { get; set; }

        public string Client { get; set; }

        public DateTime Date_Depart { get; set; }
    }
}
