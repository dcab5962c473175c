using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Element physique, type de raison pour la mise à jour de facture
    /// </summary>
    public class Raison_MAJ_FT : EntityWithCreationInformations
    {
        #region Properties

        /// <summary>
        /// {5e38e902-afc0-4aea-b163-d38eac75f36f|Libelle|Libellé}
        /// </summary>
        [Title("Libelle")]
        public string Libelle { get; set; }
        #endregion
        #region English

        /// <summary>
        /// {8a670227-dd80-47a6-bbc2-7ac8d0261ea4|Libelle_En|Libellé en anglais}
        /// </summary>
        [Title("Libelle En")]
        public string Libelle_En { get; set; }
        #endregion
    }
}
