namespace SelvoFen.Entities_Lists
{
    /// <summary>
    /// A sales contract line (Contrat_Vente_Contenu) as the contract's line queries return it: the
    /// detail line plus the article's code and its recovery amount.
    /// </summary>
    public class Vue_Contrat_Vente_Contenu_List : Vue_Detail_Contrat_Vente_List
    {
        /// <summary>
        /// Code of the line's article.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Recovery amount of the line (return of the packaging at the depot's town).
        /// </summary>
        public decimal? Recuperation { get; set; }
    }
}
