using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Représente la liaison d'une facture et d'un fournisseur.
    /// </summary>
    public class Facture_Fournisseur : Facture
    {
        /// <summary>
        /// Identifiant de la facture.
        /// </summary>
        [Hide(true)]
        public long Facture { get; set; }

        /// <summary>
        /// Identifiant du fournisseur.
        /// </summary>
        [Hide(true)]
        public long Fournisseur { get; set; }

        /// <summary>
        /// Identifiant du taux de TVA.
        /// </summary>
        [Hide(true)]
        public long? Taux_TVA { get; set; }

        /// <summary>
        /// Référence interne au fournisseur.
        /// </summary>
        [Title(ResourceKeys.Facture_Fournisseur_Numero_Fournisseur)]
        public string Numero_Fournisseur { get; set; }

        /// <summary>
        /// Numéro interne.
        /// </summary>
        [Title(ResourceKeys.Facture_Fournisseur_Numero_Interne)]
        public string Numero_Interne { get; set; }

        /// <summary>
        /// Valeur de la devise par rapport à l'euro.
        /// </summary>
        [Hide(true)]
        public double? Valeur_Euro_Devise { get; set; }

        /// <summary>
        /// Vrai si la facture est une facture de transport.
        /// </summary>
        [Hide(true)]
        public bool IsFactureTransport { get; set; }

        /// <summary>
        /// Indexation du gasoil.
        /// </summary>
        [Title(ResourceKeys.Facture_Fournisseur_Indexation_Gasoil)]
        [Hide(true)]
        public double? Indexation_Gasoil { get; set; }

        /// <summary>
        /// Escompte. JIRA #2310
        /// </summary>
        [Title(ResourceKeys.Facture_Fournisseur_Escompte)]
        [Hide(true)]
        public double? Escompte { get; set; }

        /// <summary>
        /// Emission CO2
        /// </summary>
        [Title("Emissions CO2")]
        [Hide(true)]
        public double? Emission_CO2 { get; set; }
    }
}
