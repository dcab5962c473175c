/*
 * Describes a commercial follow-up event by date, name, hidden references and flags. Two link
 * types each pair a Suivi_Commercial long value with a Contact or a Salarie long value, one row
 * per pair and with no identifier of their own.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities
{
    public class Suivi_Commercial : EntityWithCreationInformations
    {
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.Suivi_Commercial_Date_Evenement)]
        public DateTime Date_Evenement { get; set; }

        [Title(ResourceKeys.Suivi_Commercial_Nom_Evenement)]
        public string Nom_Evenement { get; set; }

        [Hide(true)]
        public string Commentaire { get; set; }

        [Hide(true)]
        public long? Entreprise { get; set; }

        [Hide(true)]
        public long Type_Evenement { get; set; }

        [Hide(true)]
        public long? APPOINTMENT_LAPS { get; set; }

        [Title("Salariés")]
        public string MappedInformation_Salaries_Dynamique { get; set; }

        [Title("Contacts")]
        public string MappedInformation_Contacts_Dynamique { get; set; }

        /// <summary>
        /// Prospect is a nullable bool titled "Type de Client", so it has three states: true, false
        /// and unset.
        /// </summary>
        [Title("Type de Client")]
        public bool? Prospect { get; set; }

        [Title("RDV Fournisseur")]
        public bool RDV_Fournisseur { get; set; }

        /// <summary>
        /// The Stat_ fields form a hidden group. Most are nullable, but Stat_Refresh is a plain
        /// bool and defaults to false, and Stat_Refresh_Nb_Jrs is an optional int.
        /// </summary>
        [Hide(true)]
        public bool? Stat_InclureStatistiques { get; set; }
        [Hide(true)]
        public DateTime? Stat_Date_Debut { get; set; }
        [Hide(true)]
        public DateTime? Stat_Date_Fin { get; set; }
        [Hide(true)]
        public bool? Stat_StatRHD { get; set; }
        [Hide(true)]
        public bool? Stat_IsRHD { get; set; }
        [Hide(true)]
        public bool Stat_Refresh { get; set; }
        [Hide(true)]
        public int? Stat_Refresh_Nb_Jrs { get; set; }

        /// <summary>
        /// Date_Relance has a date-only format but is also hidden. It is nullable, while the
        /// Relance flag below is a plain bool.
        /// </summary>
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Hide(true)]
        public DateTime? Date_Relance { get; set; }

        [Title("Prise de Note")]
        public bool Prise_Note { get; set; }

        [Title("Compte Rendu")]
        public bool Compte_Rendu { get; set; }

        [Title("Relance")]
        public bool Relance { get; set; }

        [Hide(true)]
        public long? Adresse_Prospect { get; set; }

        /// <summary>
        /// Multi_Site is a plain bool and is independent of the Prospect and RDV_Fournisseur flags.
        /// </summary>
        [Title("Multi Site Groupe")]
        public bool Multi_Site { get; set; }
    }

    public class Suivi_Commercial_Contact 
    {
        public long Suivi_Commercial { get; set; }

        public long Contact { get; set; }
    }

    public class Suivi_Commercial_Salarie 
    {
        public long Suivi_Commercial { get; set; }

        public long Salarie { get; set; }
    }
}
