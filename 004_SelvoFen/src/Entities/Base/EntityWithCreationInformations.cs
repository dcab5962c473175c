/*
 * Adds two entry fields, inherited by every entity built on it: Salarie_Saisie, a nullable long
 * marked Hide, and Date_Saisie, titled and formatted with DateSansHeure.
 */
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities.Base
{
    public class EntityWithCreationInformations : EntityWithoutCreationInformations
    {
        [Hide]
        public Nullable<long> Salarie_Saisie { get; set; }
        [Title(ResourceKeys.Saisie_Date)]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Saisie { get; set; }
    }
}
