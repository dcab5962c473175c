/*
 * Adds to the invoice-generation invoice entity a kind string, an optional piece date and an
 * associated client name, none computed here.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Generation_Factures_Facture_List : Generation_Factures_Facture
    {
        public string FactureOrAvoir { get; set; }
        public DateTime? DatePiece { get; set; }
        public string ClientAssocie { get; set; }
    }
}
