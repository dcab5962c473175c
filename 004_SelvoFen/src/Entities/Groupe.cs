using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Représente un groupe d'entreprise.
    /// </summary>
    public class Groupe : EntityWithoutCreationInformations
    {
        /// <summary>
        /// Identifiant de l'entreprise.
        /// </summary>
        public long Entreprise { get; set; }
        /// <summary>
        /// Identifiant de l'entreprise du groupe.
        /// </summary>
        public long Entreprise_Groupe { get; set; }

        /// <summary>
        /// Date de début.
        /// </summary>
        [Title(ResourceKeys.Groupe_Date_Debut)]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Debut { get; set; }

        /// <summary>
        /// Date de fin.
        /// </summary>
        [Title(ResourceKeys.Groupe_Date_Fin)]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Fin { get; set; }
    }
}
