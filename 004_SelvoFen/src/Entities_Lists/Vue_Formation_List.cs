/*
 * Extends Formation with text labels for domain, state, constitution, direction validation and
 * funding type, all titled with literal text. It also carries a hidden row colour.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Formation_List : Formation
    {
        #region MappedInformation_Dommaine_Formation

        [Title("Domaine Formation")]
        public string MappedInformation_Dommaine_Formation { get; set; }

        #endregion

        #region Etat_Formation

        [Title("Etat Formation")]
        public string MappedInformation_Etat_Formation { get; set; }

        #endregion

        #region Etat_Formation

        [Title("Constitution")]
        public string MappedInformation_Constitution { get; set; }

        #endregion

        #region Validation_Direction

        /// <summary>
        /// Validation is held as text, not as a bool, so its column shows whatever wording the row
        /// was given.
        /// </summary>
        [Title("Validé Direction")]
        public string MappedInformation_Validation_Direction { get; set; }

        #endregion

        #region Type_Financement

        [Title("Type Financement")]
        public string MappedInformation_Type_Financement { get; set; }

        #endregion


        #region BorderColor
        /// <summary>
        /// Hidden, so the colour stays on the row without forming a column.
        /// </summary>
        [Hide(true)]
        public string Background_Color { get; set; }
        #endregion
    }
}
