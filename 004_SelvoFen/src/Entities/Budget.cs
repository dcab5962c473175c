/*
 * Declares a budget record with a label, start and end dates, a comment, an amount and three
 * hidden long values, each decorated with display attributes. It builds on
 * EntityWithCreationInformations.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities
{
    public class Budget : EntityWithCreationInformations
    {
        [Title(ResourceKeys.Libellé)]
        public string? Libelle { get; set; }
        /// <summary>
        /// Date_Debut and Date_Fin are non-nullable, so an unset instance holds DateTime.MinValue,
        /// and nothing in this class requires Date_Fin to follow Date_Debut.
        /// </summary>
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.DateDebut)]
        public DateTime Date_Debut { get; set; }
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.DateFin)]
        public DateTime Date_Fin { get; set; }
        [Title(ResourceKeys.CommentaireBudget)]
        public string? Commentaire { get; set; }
        [Title(ResourceKeys.Montant)]
        [Footer(FooterType.Sum)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        public double? Montant { get; set; }
        [Hide(true)]
        public long Client { get; set; }
        [Hide(true)]
        public long Type_Budget { get; set; }
        [Hide(true)]
        public long Type_Paiement_Budget { get; set; }
    }
}
