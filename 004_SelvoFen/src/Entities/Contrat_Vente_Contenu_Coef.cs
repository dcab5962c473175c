namespace SelvoFen.Entities
{
    /// <summary>
    /// Coefficient applied to a contract line's price for an IGP (protected geographical
    /// indication) code.
    /// </summary>
    public class Contrat_Vente_Contenu_IGP
    {
        public long Identifiant { get; set; }
        public string IGP { get; set; }
        public decimal Coef { get; set; }
    }

    /// <summary>
    /// Coefficient applied to a contract line's price for an organic (BIO) assortment.
    /// </summary>
    public class Contrat_Vente_Contenu_BIO
    {
        public long Identifiant { get; set; }
        public string Assortiment { get; set; }
        public decimal Coef { get; set; }
    }
}
