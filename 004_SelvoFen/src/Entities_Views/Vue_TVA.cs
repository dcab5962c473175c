/*
 * Two per-rate VAT summary rows for reports. They share nullable totals and rate value plus label
 * and code text. They differ only in their long key, Avoir_Client in one and Facture_Client in the
 * other.
 */
using System;

namespace SelvoFen.Entities_Views
{
    public class Vue_Avoir_Client_Report_TVA
    {
        public Nullable<double> Total_TVA { get; set; }

        public Nullable<double> Total_HT { get; set; }

        public Nullable<double> TVA_Valeur { get; set; }

        public string TVA_Libelle { get; set; }

        public string TVA_Code { get; set; }

        public long Avoir_Client { get; set; }

    }

    public class Vue_Facture_Client_Report_TVA
    {
        public Nullable<double> Total_TVA { get; set; }

        public Nullable<double> Total_HT { get; set; }

        public Nullable<double> TVA_Valeur { get; set; }

        public string TVA_Libelle { get; set; }

        public string TVA_Code { get; set; }

        public long Facture_Client { get; set; }
    }
}
