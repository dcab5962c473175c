/*
 * Holds a temporary RFA analytic row whose members can all be null. POIDS, CA, Ristourne,
 * Piece_Comptable and Solde are double?, RFA is long?, and Date_Facture is a string.
 */
using System;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Views
{
    public class Vue_RFA_Analytique_List_Temporary
    {
        public double? POIDS { get; set; }
        public double? CA { get; set; }
        public String Date_Facture { get; set; }
        public double? Ristourne { get; set; }
        public double? Piece_Comptable { get; set; }
        public double? Solde { get; set; }
        public long? RFA { get; set; }
    }
}
