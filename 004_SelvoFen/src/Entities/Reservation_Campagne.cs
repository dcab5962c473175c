/*
 * Reserves a quantity of one Article for one Client between a required start date and end date. It
 * also holds an optional Solde and a flag for including Adhérents.
 */
using System;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;
using SelvoFen.Strings;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    public class Reservation_Campagne : EntityWithCreationInformations
    {
        [Hide(true)]
        public long Client { get; set; }

        [Hide(true)]
        public long Article { get; set; }

        [Title("Début")]
        public DateTime Date_Debut { get; set; }

        [Title("Fin")]
        public DateTime Date_Fin { get; set; }

        /// <summary>
        /// Quantite and Solde are both double?, so either may be empty.
        /// </summary>
        [Title("Quantité Réservée")]
        public double? Quantite { get; set; }

        [Title("Solde")]
        public double? Solde { get; set; }

        [Title("Adhérents inclus")]
        public bool Adherent { get; set; }
    }
}
