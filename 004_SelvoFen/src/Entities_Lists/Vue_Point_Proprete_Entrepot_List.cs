/*
 * Extends Point_Proprete_Entrepot with an int total score whose column footer averages the rows
 * rather than summing them.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Point_Proprete_Entrepot_List : Point_Proprete_Entrepot
    {
        #region Total

        [Title("Note Totale"), StringFormat(StringFormatStandard.Entier), AlignmentFormat(AlignmentFormatValue.Right), Footer(FooterType.Average)]
        public int Total { get; set; }

        #endregion

    }
}
