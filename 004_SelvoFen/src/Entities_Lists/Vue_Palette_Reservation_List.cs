/*
 * Extends Palette_Reservation with client and article labels and the remaining quantity, counted
 * both in UVC and in Colis.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Palette_Reservation_List : Palette_Reservation
    {
        #region Client

        [Title("Clients")]
        public string MappedInformation_Client { get; set; }

        #endregion

        #region Article

        [Title("Article")]
        public string MappedInformation_Article { get; set; }

        #endregion

        #region NB_Restant_UVC
        /// <summary>
        /// Both remaining quantities are nullable doubles, summed in the footer and right-aligned
        /// with the same non-integer format, so the two columns line up.
        /// </summary>
        [Title("Quantité restante (UVC)"), StringFormat(StringFormatStandard.NonEntier), AlignmentFormat(AlignmentFormatValue.Right), Footer(FooterType.Sum)]
        public double? NB_Restant_UVC { get; set; }
        #endregion

        #region NB_Restant_Colis
        [Title("Quantité restante (Colis)"), StringFormat(StringFormatStandard.NonEntier), AlignmentFormat(AlignmentFormatValue.Right), Footer(FooterType.Sum)]
        public double? NB_Restant_Colis { get; set; }
        #endregion
    }
}
