/*
 * Holds one accounting document line for display; the constructor copies its six arguments
 * straight into the properties.
 */
using System;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Vue_Piece_Comptable_List
    {
        public string Mappedinformation_Transporteur { get; set; }
        public string MappedInformation_Facture_Fournisseur { get; set; }
        public DateTime? MappedInformation_Facture_Fournisseur_Date_Facture { get; set; }
        public string Code_Article { get; set; }
        public string Libelle_Long { get; set; }
        public double? Total { get; set; }

        /// <summary>
        /// The piece number and piece date are stored as the supplier invoice number and invoice
        /// date.
        /// </summary>
        public Vue_Piece_Comptable_List(string _transporteur, string _numero_piece, DateTime? _date_piece, string _code_Article, string _libelle_long, double? _total)
        {
            this.Mappedinformation_Transporteur = _transporteur;
            this.MappedInformation_Facture_Fournisseur = _numero_piece;
            this.MappedInformation_Facture_Fournisseur_Date_Facture = _date_piece;
            this.Code_Article = _code_Article;
            this.Libelle_Long = _libelle_long;
            this.Total = _total;
        }
    }
}
