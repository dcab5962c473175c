/*
 * Extends the article row with a read-only Code and the produce columns a contract line copies.
 * Code only mirrors Code_Article; every other member is a plain settable property, so the row
 * keeps no rule between them.
 */
namespace SelvoFen.Entities_Lists
{
    /// <summary>
    /// Produce columns of an article that a contract line copies when the article is added to a
    /// sales contract (Contrat_VenteEditItemViewModel's article addition).
    /// </summary>
    public partial class Vue_Article_List
    {
        /// <summary>
        /// The article's code (Code_Article).
        /// </summary>
        public string Code
        {
            // With no setter, Code always reads the current Code_Article, and a change to
            // Code_Article shows at once through Code.
            get { return Code_Article; }
        }
        public string Packing { get; set; }
        public decimal? Grammage { get; set; }
        public string Nettoyage { get; set; }
        public string Code_Variete { get; set; }
        public bool Espagne { get; set; }
        public string Origine { get; set; }
        /// <summary>
        /// Each min/max pair is two independent nullable properties; null means unset, and nothing
        /// here keeps min below max.
        /// </summary>
        public decimal? Taille_Max { get; set; }
        public decimal? Taille_Min { get; set; }
        public string Calibre { get; set; }
        public decimal? Calibre_Max { get; set; }
        public decimal? Calibre_Min { get; set; }
        public int? Piece_Par_Colis { get; set; }
        public string Libelle2 { get; set; }
        public string Type_Colis { get; set; }
        public string Type_Produit { get; set; }
        public decimal? Poids_Net_Colis { get; set; }
        public decimal? Palox { get; set; }
        public decimal? Prix_Colis { get; set; }
        public int? Colis_Par_Palox { get; set; }
        public int? Piece_Par_Palox { get; set; }
        public decimal? Prix_Kgs_HT { get; set; }
        public decimal? Prix_Palox_Kgs_HT { get; set; }
        public decimal? Taux_Tva { get; set; }
        public decimal? Taux_Douane { get; set; }
        public string Assortiment { get; set; }
        public string IGP_Bio { get; set; }
        public string IGP { get; set; }
    }
}
