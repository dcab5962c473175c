/*
 * Holds one sales journal entry line for export, with exactly the same members and types as
 * Sage_Export_Ecritures_Comptables_Achat. Both dates and the amount are nullable; all other
 * members are strings.
 */
using System;
using SelvoFen.Entities;
using SelvoFen.Attributes;

namespace SelvoFen.Entities_Views
{
    public class Sage_Export_Ecritures_Comptables_Vente
    {
        public string Code_Journal { get; set; }
        public DateTime? Date_Facture { get; set; }
        public DateTime? Date_Echeance { get; set; }
        public string Numero_Facture { get; set; }
        public string Reference { get; set; }
        public string Compte_Tiers { get; set; }
        public string Compte_General { get; set; }
        public string Libelle { get; set; }
        public string Sens { get; set; }
        public double? Montant { get; set; }
    }
}
