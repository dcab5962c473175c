using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Price band for one sales contract line, keyed by unit count; all price fields are nullable.
    /// </summary>
    public class Tranche
    {
        public long Identifiant { get; set; }

        public int? Nb_UT { get; set; }

        public double? Prix_Transport { get; set; }

        public double? Prix_Transport_UVC { get; set; }

        public double? Prix_Net_Net { get; set; }

        public double? Cout_Supplementaire { get; set; }

        public double? Prix_Devis { get; set; }

        public double? Montant_Ajustement_UVC { get; set; }

        /// <summary>
        /// Identifier of the owning Detail_Contrat_Vente line.
        /// </summary>
        public long Detail_Contrat_Vente { get; set; }

        public bool Demi_Palette { get; set; }
    }
}
