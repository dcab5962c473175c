using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Représente un inventaire.
    /// </summary>
    public class Inventaire : EntityWithCreationInformations
    {
        /// <summary>
        /// Libellé de l'inventaire.
        /// </summary>
        [Title(ResourceKeys.Inventaire_Libelle)]
        public string Libelle { get; set; }

        /// <summary>
        /// Date de l'inventaire.
        /// </summary>
        [Title(ResourceKeys.Inventaire_Date_Inventaire)]
        public DateTime? Date_Inventaire { get; set; }

        /// <summary>
        /// Vrai si l'inventaire est clos.
        /// </summary>
        [Hide(true)]
        public bool Etat { get; set; }

        /// <summary>
        /// Vrai si l'inventaire n'a pas besoin de toutes les informations
        /// </summary>
        [Hide(true)]
        public bool IsLight { get; set; }

        /// <summary>
        /// Depot de l'inventaire
        /// </summary>
        [Hide(true)]
        public long? Depot { get; set; }
    }
}
