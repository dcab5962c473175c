/*
 * Extends Abonnement with three display values copied in from related data: an accounting
 * account's label and account number, and a monthly amount. Each value is only set and read.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Abonnement_List : Abonnement
    {
        #region Mapped Information

        #region Compte_Comptable_Libelle

        [Title("Libelle")]
        public string MappedInformation_Compte_Comptable_Libelle { get; set; }

        #endregion

        #region Compte_Comptable_Numero_Compte

        [Title("Numéro de Compte")]
        public string MappedInformation_Compte_Comptable_Numero_Compte { get; set; }

        #endregion

        #region Montant_Mensuel

        /// <summary>
        /// A non-nullable double, so a row that never sets it reads 0 and still adds 0 to the Sum
        /// footer.
        /// </summary>
        [Title("Montant Mensuel"), StringFormat(StringFormatStandard.NonEntier), AlignmentFormat(AlignmentFormatValue.Right), Footer(FooterType.Sum)]
        public double MappedInformation_Montant_Mensuel { get; set; }

        #endregion

        #endregion
    }
}
