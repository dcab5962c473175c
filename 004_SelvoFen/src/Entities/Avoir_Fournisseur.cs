/*
 * Declares a record that extends Avoir with hidden numeric values, internal and supplier numbers,
 * and two non-nullable text fields, with Title or Hide attributes on each. The attributes do
 * nothing by themselves and only take effect where other code reads them by reflection.
 */
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Avoir_Fournisseur : Avoir
    {
        /// <summary>
        /// Avoir and Fournisseur are plain long, so an unset instance reads 0, unlike the nullable
        /// values below where null marks absence.
        /// </summary>
        [Hide(true)]
        public long Avoir { get; set; }
        [Hide(true)]
        public long Fournisseur { get; set; }
        [Title(ResourceKeys.NumeroInterne)]
        public string? Numero_Interne { get; set; }
        [Title(ResourceKeys.NumeroFournisseur)]
        public string? Numero_Fournisseur { get; set; }
        [Hide(true)]
        public double? Valeur_Euro_Devise { get; set; }
        [Title(ResourceKeys.Factures)]
        public string MappedInformation_Factures_Dynamique { get; set; }
        [Title("Commandes Liées")]
        public string MappedInformation_Commandes_Dynamique { get; set; }
        [Title(ResourceKeys.IndexationGasoil)]
        [Hide(true)]
        public double? Indexation_Gasoil { get; set; }
        [Title(ResourceKeys.Escompte)]
        [Hide(true)]
        public double? Escompte { get; set; }
        [Hide(true)]
        public long? Taux_TVA { get; set; }
        [Hide(true)]
        public long? Ristourne_Fournisseur { get; set; }
    }
}
