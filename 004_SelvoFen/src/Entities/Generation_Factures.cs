/*
 * Header of an invoice generation run covering Date_Debut to Date_Fin, both shown without time,
 * with an int progress Step, two boolean flags and a text report.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Attributes;
using System;
using SelvoFen.Strings.Enums;


namespace SelvoFen.Entities
{
    public partial class Generation_Factures : EntityWithCreationInformations
    {
        [Title("Date de début")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime Date_Debut { get; set; }
        [Title("Date de fin")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime Date_Fin { get; set; }
        /// <summary>
        /// Step, Envoye_Sage and Valide_Envoyer_Clients carry Hide(true), while the dates and
        /// report carry titles; Step has no range enforced here.
        /// </summary>
        [Hide(true)]
        public int Step { get; set; }
        [Hide(true)]
        public bool Envoye_Sage { get; set; }
        [Hide(true)]
        public bool Valide_Envoyer_Clients { get; set; }
        [Title("Compte rendu")]
        public string Compte_Rendu { get; set; }

        public Generation_Factures()
        {

        }
    }
}
