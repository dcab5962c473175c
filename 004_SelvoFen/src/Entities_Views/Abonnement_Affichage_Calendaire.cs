/*
 * Flat display row in a calendar layout. Each row carries Regroupement_Comptable_Id with its text
 * label, a Numero_Compte, an IsProvision flag, twelve monthly double columns from JANVIER to
 * DECEMBRE, and a TOTAL column. None of the properties computes anything. TOTAL is a stored value,
 * so whatever fills the row must set it alongside the months.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Views
{
    public class Abonnement_Affichage_Calendaire
    {
        public long Regroupement_Comptable_Id { get; set; }

        public string Regroupement_Comptable { set; get; }

        public string Numero_Compte { set; get; }

        public bool IsProvision { set; get; }

        public double JANVIER { set; get; }

        public double FEVRIER { set; get; }

        public double MARS { set; get; }

        public double AVRIL { set; get; }

        public double MAI { set; get; }

        public double JUIN { set; get; }

        public double JUILLET { set; get; }

        public double AOUT { set; get; }

        public double SEPTEMBRE { set; get; }

        public double OCTOBRE { set; get; }

        public double NOVEMBRE { set; get; }

        public double DECEMBRE { set; get; }

        public double TOTAL { set; get; }
    }
}
