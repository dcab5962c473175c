/*
 * Holds a titled label plus hidden settings: nine independent Imputation_* flags and a
 * Coefficient.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Categorie_Avoir : EntityWithCreationInformations
    {
        [Title(ResourceKeys.LibelléCategorieAvoir)]
        public string? Libelle { get; set; }
        /// <summary>
        /// The nine flags are separate bools, each false by default, so any combination can be
        /// stored, including none or all of them.
        /// </summary>
        [Hide(true)]
        public bool Imputation_Client { get; set; }
        [Hide(true)]
        public bool Imputation_Fournisseur { get; set; }
        [Hide(true)]
        public bool Imputation_Transporteur { get; set; }
        [Hide(true)]
        public bool Imputation_SEPAL { get; set; }
        [Hide(true)]
        public bool Imputation_SEPAL_Entrepot { get; set; }
        [Hide(true)]
        public bool Imputation_SEPAL_Logistique { get; set; }
        [Hide(true)]
        public bool Imputation_SEPAL_Achat { get; set; }
        [Hide(true)]
        public bool Imputation_SEPAL_ADV { get; set; }
        [Hide(true)]
        public bool Imputation_SEPAL_Commerce { get; set; }
        /// <summary>
        /// Coefficient is a non-nullable double, so an unset instance reads 0.0 rather than null.
        /// </summary>
        [Hide(true)]
        public double Coefficient { get; set; }
    }
}
