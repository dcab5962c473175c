namespace SelvoFen.Entities
{
    /// <summary>
    /// VAT rate of a key "postal code.year.article" (an order line takes its rate from it): its
    /// code and value.
    /// </summary>
    public class TVA
    {
        public long Identifiant { get; set; }
        public string Code_TVA { get; set; }
        public double? Valeur_TVA { get; set; }
    }
}
