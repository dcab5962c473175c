/*
 * Defines a supplier promotion with three optional percentage values (RFL, CPV, RPP), a date range
 * and the owning Fournisseur. A second class attaches articles to a promotion by key, so one
 * promotion can cover many articles through Promo_Fournisseur_Cascade_Article rows.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities
{
    public partial class Promo_Fournisseur_Cascade : EntityWithCreationInformations
    {
        [Title(ResourceKeys.Libelle)]
        public string Libelle { get; set; }
        /// <summary>
        /// All three rates share PourcentageDivise formatting and right alignment; null leaves a
        /// rate unset rather than zero.
        /// </summary>
        [StringFormat(StringFormatStandard.PourcentageDivise)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Title("RFL")]
        public double? RFL_Valeur { get; set; }
        [StringFormat(StringFormatStandard.PourcentageDivise)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Title("CPV")]
        public double? CPV_Valeur { get; set; }
        [StringFormat(StringFormatStandard.PourcentageDivise)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Title("RPP")]
        public double? RPP_Valeur { get; set; }
        /// <summary>
        /// Both dates are full DateTime values shown without time; nothing here checks that
        /// Date_Debut precedes Date_Fin.
        /// </summary>
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.Date_Debut)]
        public DateTime Date_Debut { get; set; }
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.Date_Fin)]
        public DateTime Date_Fin { get; set; }
        [Hide(true)]
        public long Fournisseur { get; set; }

        public Promo_Fournisseur_Cascade()
        {

        }
    }

    public partial class Promo_Fournisseur_Cascade_Article
    {
        /// <summary>
        /// Both keys are non-nullable, so every link row names exactly one promotion and one
        /// article.
        /// </summary>
        public long Promo_Fournisseur_Cascade { get; set; }
        public long Article { get; set; }

        public Promo_Fournisseur_Cascade_Article()
        {

        }
    }
}
