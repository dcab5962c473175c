namespace SelvoFen.Entities
{
    /// <summary>
    /// Logistics unit of an order line (Force, ...): with Remise_Carton each unit is billed as
    /// one package.
    /// </summary>
    public class Unite_Logistique
    {
        public long Identifiant { get; set; }
        public string Nom { get; set; }
        public string MyIdentifier { get; set; }
        public bool Remise_Carton { get; set; }
    }
}
