/*
 * One dated purchase price for an article. The non-nullable Date_Debut and Prix_Unitaire sit
 * beside a nullable code and long label.
 */
using System;

namespace SelvoFen.Entities_Views
{
    public class Vue_Historique_Prix_Achat_Article
    {
        public long Identifiant { get; set; }
        public string? Code_Article { get; set; }
        public string? Libelle_Long { get; set; }
        public DateTime Date_Debut { get; set; }
        public double Prix_Unitaire { get; set; }
    }
}
