/*
 * Holds one meeting record: a required meeting date, a Secteur flag that can be true, false or
 * unset, the Salarie_Responsable number and a text column of Salariés.
 */
using System;
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    public class ComAchat : EntityWithCreationInformations
    {
        [Title("Date Réunion")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime Date_Reunion { get; set; }

        [Hide(true)]
        public bool? Secteur { get; set; }

        [Hide(true)]
        public long Salarie_Responsable { get; set; }

        [Title("Salariés")]
        public string MappedInformation_Salaries_Dynamique { get; set; }

    }
}
