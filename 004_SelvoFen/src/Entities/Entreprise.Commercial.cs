using System;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Commercial follow-up of a company the company form loads (EntrepriseEditItemViewModel's
    /// PopulateObject): payment delay accepted, date of the last change of sales representative
    /// and the assigned technical sales representative (a Salarie's identifier).
    /// </summary>
    public partial class Entreprise
    {
        public Double? Delai_Paiement_Accepte { get; set; }

        public DateTime? Date_Bascule_Commercial { get; set; }

        public Int64? Salarie_Technico_Commercial_Attitre { get; set; }
    }
}
