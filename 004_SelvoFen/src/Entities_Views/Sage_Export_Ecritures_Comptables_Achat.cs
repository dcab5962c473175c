/*
 * Holds one purchase journal entry line for export. It has a journal code, nullable invoice and
 * due dates, and invoice number, reference and third-party and general accounts as strings. A
 * label, a Sens string and a nullable amount complete it.
 */
using System;
using SelvoFen.Entities;
using SelvoFen.Attributes;

namespace SelvoFen.Entities_Views
{
    public class Sage_Export_Ecritures_Comptables_Achat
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
