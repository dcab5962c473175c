/*
 * Describes an RFA record: a label, a comment, start and end dates shown without time, and five
 * flags. The dates are non-nullable DateTime, so an unset one reads DateTime.MinValue.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities
{
    public class RFA : EntityWithCreationInformations
    {
        [Title(ResourceKeys.RFA_Libelle)]
        public string Libelle { get; set; }
        
        [Title(ResourceKeys.RFA_Commentaire)]
        public string Commentaire { get; set; }

        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.RFA_DateD)]
        public DateTime Date_Debut { get; set; }

        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.RFA_DateF)]
        public DateTime Date_Fin { get; set; }

        [Hide(true)]
        public bool RFA_COOP { get; set; }

        /// <summary>
        /// The title is the literal "Clos" through nameof, not a ResourceKeys entry.
        /// </summary>
        [Title(nameof(Clos))]
        public bool Clos { get; set; }

        [Hide(true)]
        public bool PolCom { get; set; }

        [Hide(true)]
        public bool Facture_Avoir { get; set; }

        [Title("Exclure Transport")]
        public bool Transport_Exclu { get; set; }

    }
}
