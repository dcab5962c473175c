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

        /// <summary>
        /// The transport bracket the band stands for (EDI orders are priced by bracket): its code,
        /// names, fixed fee, pallet layout and size; a bracket not in use is not Actif.
        /// </summary>
        public string Code_Tranche { get; set; }
        public string Nom { get; set; }
        public string Nom_anglais { get; set; }
        public string Reference_Interne { get; set; }
        public bool? Actif { get; set; }
        public string Bonifie_Rose { get; set; }
        public double? Frais_Fixes { get; set; }
        public string Longueur_Standard { get; set; }
        public int? Nb_Chapeaux_Frise { get; set; }
        public int? Nb_Rangs { get; set; }
        public bool? Normalise { get; set; }
        public double? Poids_Net { get; set; }
        public double? Surface { get; set; }
    }
}
