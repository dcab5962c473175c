using System;
using SelvoFen.Attributes;

namespace SelvoFen.Entities
{
    /// <summary>
    /// EVO 2021 Demande #19878 - Gestion des prestataires 
    /// </summary>
    public class Prestataire : Entreprise
    {
        /// <summary>
        /// This property hides the Entreprise member inherited from the base class, so code typed
        /// as the base sees the base member.
        /// </summary>
        [Hide(true)]
        public Int64 Entreprise { get; set; }

        /// <summary>
        /// Null when no provider sector is assigned.
        /// </summary>
        [Hide(true)]
        public long? Secteur_Prestataire { get; set; }

    }
}
