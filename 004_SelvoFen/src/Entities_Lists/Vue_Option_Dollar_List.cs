/*
 * Extends Option_Dollar with per-row figures: remaining maximum exposure, total and remaining
 * instalment counts, exchange gain obtained, dollar purchase and the next due date.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using System;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Option_Dollar_List : Option_Dollar
    {
        /// <summary>
        /// The three double amounts use the short non-integer format and a Sum footer; the two int
        /// counts carry neither.
        /// </summary>
        [Title("Exposition Max Restante"), StringFormat(StringFormatStandard.NonEntierShort), Footer(FooterType.Sum)]
        public double Exposition_Max_Restante { get; set; }

        [Title("Nombre Echéances Total")]
        public int Nb_Echeances_Total { get; set; }

        [Title("Nombre Echéances Restantes")]
        public int Nb_Echeances_Restantes { get; set; }

        [Title("Gain de Change Obtenu"), StringFormat(StringFormatStandard.NonEntierShort), Footer(FooterType.Sum)]
        public double Gain_Change { get; set; }

        [Title("Achat Dollar"), StringFormat(StringFormatStandard.NonEntierShort), Footer(FooterType.Sum)]
        public double Achat_Dollar { get; set; }

        /// <summary>
        /// Nullable, so a row can have no next date; the date is shown without the time.
        /// </summary>
        [Title("Prochaine Echéance"), StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Prochaine_Echeance { get; set; }
    }
}
