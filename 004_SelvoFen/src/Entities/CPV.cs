/*
 * Dated record with a label and an optional Valeur shown with the PourcentageDivise format and
 * right alignment. Type_Remise and Condition are hidden integers. CPV_Article and CPV_Client pair
 * a CPV long value with an Article or Client long value.
 */
using System;
using SelvoFen.Entities.Base;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class CPV : EntityWithCreationInformations
    {
        [Hide(true)]
        public int Type_Remise { get; set; }
        [Title(ResourceKeys.Libelle)]
        public string Libelle { get; set; }

        [StringFormat(StringFormatStandard.PourcentageDivise)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Title(ResourceKeys.Valeur)]
        public double? Valeur { get; set; }
        /// <summary>
        /// Date_Debut and Date_Fin are non-nullable, so an unset one holds DateTime.MinValue.
        /// </summary>
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.Date_Debut)]
        public DateTime Date_Debut { get; set; }
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.Date_Fin)]
        public DateTime Date_Fin { get; set; }
        [Hide(true)]
        public int? Condition { get; set; }
    }
}
