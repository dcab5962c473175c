/*
 * Describes a Secteur: a label, a Tarif flag titled by resource key, and four Is flags (RHD,
 * industrie, transport, fournisseur) titled by literal strings. The four flags are separate bools,
 * so more than one can be true at once.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Secteur : EntityWithCreationInformations
    {
        [SelvoFen.Attributes.Title(ResourceKeys.Secteur_Libelle)]
        public string Libelle { get; set; }

        [SelvoFen.Attributes.Title(ResourceKeys.Secteur_Tarif)]
        public bool Tarif { get; set; }

        [SelvoFen.Attributes.Title("IsRHD")]
        public bool IsRHD { get; set; }
        [SelvoFen.Attributes.Title("IsIndustrie")]
        public bool IsIndustrie { get; set; }
        [SelvoFen.Attributes.Title("IsTransport")]
        public bool IsTransport { get; set; }
        [SelvoFen.Attributes.Title("IsFournisseur")]
        public bool IsFournisseur { get; set; }
    }
}
