/*
 * Describes a contract status: a label, four independent bool flags (Valide, Clos, No_Commande and
 * Depasse) and a BackgroundToSet string.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public partial class Statut_Contrat : EntityWithCreationInformations
    {
        [SelvoFen.Attributes.Title(ResourceKeys.Statut_Contrat_Libelle)]
        public string Libelle { get; set; }

        [SelvoFen.Attributes.Title(ResourceKeys.Statut_Contrat_Valide)]
        public bool Valide { get; set; }

        [SelvoFen.Attributes.Title(ResourceKeys.Statut_Contrat_Clos)]
        public bool Clos { get; set; }

        /// <summary>
        /// This is the only field here titled by a literal string instead of a ResourceKeys entry.
        /// </summary>
        [SelvoFen.Attributes.Title("Pas de Commande Possible")]
        public bool No_Commande { get; set; }

        [SelvoFen.Attributes.Title(ResourceKeys.Statut_Contrat_Depasse)]
        public bool Depasse { get; set; }

        /// <summary>
        /// BackgroundToSet is free text, and nothing in this type checks its format.
        /// </summary>
        [SelvoFen.Attributes.Title(ResourceKeys.Statut_Contrat_BackgroundToSet)]
        public string BackgroundToSet { get; set; }
    }
}
