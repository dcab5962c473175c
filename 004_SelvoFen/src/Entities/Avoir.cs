/*
 * Holds the header of a credit note as plain auto-properties with no logic, and inherits its
 * creation details from EntityWithCreationInformations. Avoir_Client extends it with customer-side
 * fields. How each column is presented is declared only through attributes such as Title,
 * StringFormat, AlignmentFormat, Footer and Hide, which this class never reads itself. The class
 * is partial, so more members may be declared in another part.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;
using System;
using System.Linq;

namespace SelvoFen.Entities
{
    public partial class Avoir : EntityWithCreationInformations
    {

        #region Propriétés
        [Title(ResourceKeys.Numero)]
        public String Numero { get; set; }

        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.DateAvoir)]
        public DateTime? Date_Avoir { get; set; }

        [Title(ResourceKeys.Commentaire)]
        public String Commentaire { get; set; }

        /// <summary>
        /// Nothing here derives Total_TTC from Total and Total_TVA, so whoever fills the entity
        /// must set all three. Each of them stays null until set, not 0.
        /// </summary>
        [Title(ResourceKeys.TotalHT)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        public double? Total { get; set; }

        /// <summary>
        /// Paye is not nullable, so an unset payment flag reads false. Envoye below is bool? and
        /// can also be null.
        /// </summary>
        [Hide(true)]
        [Title(ResourceKeys.Paye)]
        public bool Paye { get; set; }

        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.DatePaiement)]
        public DateTime? Date_Paiement { get; set; }

        [Title(ResourceKeys.Envoye)]
        public bool? Envoye { get; set; }

        /// <summary>
        /// Categorie_Avoir is a plain Int64 and reads 0 when unset. Sous_Categorie_Avoir is
        /// nullable, so only the subcategory can be absent as null.
        /// </summary>
        [Hide(true)]
        public Int64 Categorie_Avoir { get; set; }

        [Hide(true)]
        public Int64? Sous_Categorie_Avoir { get; set; }

        [Hide(true)]
        public Int64 Devise { get; set; }

        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.TotalTVAObligatoire)]
        public double? Total_TVA { get; set; }

        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.TotalTTC)]
        public double? Total_TTC { get; set; }

        /// <summary>
        /// Exporte_Sage and Valide_Compta are non-nullable flags that read false until something
        /// sets them.
        /// </summary>
        [Title(ResourceKeys.ExporteSage)]
        public bool Exporte_Sage { get; set; }

        [Hide(true)]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Echeance { get; set; }

        [Hide(true)]
        public bool Valide_Compta { get; set; }

        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.Total_Poid_Net)]
        public double? Total_Poid_Net { get; set; }

        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.Total_Poid_Brut)]
        public double? Total_Poid_Brut { get; set; }

        [Hide(true)]
        public Int64? Adresse_Facturation { get; set; }

        [Hide(true)]
        public Int64? Reclamation { get; set; }
        #endregion
    }
}
