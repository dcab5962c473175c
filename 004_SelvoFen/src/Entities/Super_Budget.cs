/*
 * Describes a Super_Budget by label, optional amount and optional start and end dates.
 * Super_Budget_Budget is a row with its own Identifiant that ties a Budget long value to a
 * Super_Budget long value, with an optional Montant of its own.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities
{
    public class Super_Budget : EntityWithCreationInformations
    {
        [Title(ResourceKeys.Super_Budget_Libelle)]
        public string Libelle { get; set; }

        /// <summary>
        /// Montant is nullable and carries the NonEntier format and a Sum footer attribute.
        /// </summary>
        [StringFormat(StringFormatStandard.NonEntier)]
        [SelvoFen.Attributes.Footer(FooterType.Sum)]
        [Title(ResourceKeys.Super_Budget_Montant)]
        public double? Montant { get; set; }

        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.Super_Budget_Date_Debut)]
        public DateTime? Date_Debut { get; set; }

        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.Super_Budget_Date_Fin)]
        public DateTime? Date_Fin { get; set; }
    }

    public class Super_Budget_Budget
    {
        public long Identifiant { get; set; }

        public long Super_Budget { get; set; }

        public long Budget { get; set; }

        public double? Montant { get; set; }
    }
}
