/*
 * Dated set of two rates and two per-tonne logistics costs, one of each for MBG and for Materne.
 * Commission_MOM_Client pairs it with clients. The rates use the PourcentageDivise format and the
 * costs the Entier format, and all four are right-aligned.
 */
using System;
using SelvoFen.Entities.Base;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Commission_MOM : EntityWithCreationInformations
    {
        [StringFormat(StringFormatStandard.PourcentageDivise)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Title(ResourceKeys.Taux_MBG)]
        public double Taux_MBG { get; set; }

        [StringFormat(StringFormatStandard.PourcentageDivise)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Title(ResourceKeys.Taux_Materne)]
        public double Taux_Materne { get; set; }

        /// <summary>
        /// Shown with the Entier format, yet the stored value stays a double that can hold
        /// fractions.
        /// </summary>
        [StringFormat(StringFormatStandard.Entier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Title(ResourceKeys.Cout_Logistique_Tonne_MBG)]
        public double Cout_Logistique_Tonne_MBG { get; set; }

        [StringFormat(StringFormatStandard.Entier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Title(ResourceKeys.Cout_Logistique_Tonne_Materne)]
        public double Cout_Logistique_Tonne_Materne { get; set; }

        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.Date_Debut)]
        public DateTime Date_Debut { get; set; }

        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.Date_Fin)]
        public DateTime Date_Fin { get; set; }
    }
}
