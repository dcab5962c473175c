using System;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Tariff of a producer-contribution (REP) fee over a validity range: the eco fee (IsFEco)
    /// or the household one.
    /// </summary>
    public class Frais_Rep : EntityWithCreationInformations
    {
        public bool IsFEco { get; set; }
        public DateTime? Debut { get; set; }
        public DateTime? Fin { get; set; }
        public double? Tarif { get; set; }
    }

    public partial class Nomenclature_Eco_Emballage
    {
        /// <summary>
        /// Percentage of the packaging bracket (up to its threshold, Seuil).
        /// </summary>
        public double? Pourcentage { get; set; }
    }
}
