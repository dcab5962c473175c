/*
 * Records one visit: a motif, optional links to a Contrat_Prestataire, a Prestataire and a
 * Materiel_Entreprise, a three-state Type_Visite, an optional visit date, a comment and a Clos
 * flag.
 */
using System;
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    public class Visite_Prestataire : EntityWithCreationInformations
    {
        [Title("Motif")]
        public string Motif { get; set; }

        [Hide(true)]
        public long? Contrat_Prestataire { get; set; }

        [Hide(true)]
        public long? Prestataire { get; set; }

        [Hide(true)]
        public long? Materiel_Entreprise { get; set; }

        /// <summary>
        /// bool?, so besides true and false the visit type can be left null.
        /// </summary>
        [Hide(true)]
        public bool? Type_Visite { get; set; }

        [Title("Date Visite")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Visite { get; set; }

        [Title("Commentaire")]
        public string Commentaire { get; set; }

        [Title("Clos")]
        public bool Clos { get; set; }
    }
}
