/*
 * Describes one period of a Contrat_Prestataire: dates, an amount, a billing periodicity text, an
 * optional Materiel_Entreprise and a comment. Every property can be null, and none has attributes.
 */
using SelvoFen.Entities.Base;
using System;

namespace SelvoFen.Entities
{
    public class Periode_Contrat_Prestataire : EntityWithoutCreationInformations
    {
        public long? Contrat_Prestataire { get; set; }
        public DateTime? Date_Debut { get; set; }
        public DateTime? Date_Fin { get; set; }
        public double? Montant { get; set; }
        public string Periodicite_Facturation { get; set; }
        public long? Materiel_Entreprise { get; set; }
        public string Commentaire { get; set; }
    }
}
