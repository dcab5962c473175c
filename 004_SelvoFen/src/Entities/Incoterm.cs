using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Représente un incoterm pour un fournisseur.
    /// </summary>
    public class Incoterm : EntityWithCreationInformations
    {
        /// <summary>
        /// Libellé de l'incoterm.
        /// </summary>
        [Title(ResourceKeys.Incoterm_Libelle)]
        public string Libelle { get; set; }
        /// <summary>
        /// Vrai si l'incoterm est sur Droit de douanes.
        /// </summary>
        [Title(ResourceKeys.Incoterm_Droit_Douane)]
        public bool? Droit_Douane { get; set; }
        /// <summary>
        /// Vrai si l'incoterm est sur Fret maritime.
        /// </summary>
        [Title(ResourceKeys.Incoterm_Fret_Maritime)]
        public bool? Fret_Maritime { get; set; }
        /// <summary>
        /// Vrai si l'incoterm est sur Transport.
        /// </summary>
        [Title(ResourceKeys.Incoterm_Transport)]
        public bool? Transport { get; set; }
        /// <summary>
        /// Vrai si l'incoterm est sur assurance.
        /// </summary>
        [Title(ResourceKeys.Incoterm_Assurance)]
        public bool? Assurance { get; set; }

        /// <summary>
        /// Vrai si l'incoterm est un ddp
        /// </summary>
        [Hide(true)]
        public bool IsDDP { get; set; }
    }
}
