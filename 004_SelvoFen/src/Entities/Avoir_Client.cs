/*
 * Extends the credit-note header with customer-side fields: the credit note and client numbers,
 * rebate details, a return number and text columns.
 */
using SelvoFen.Strings.Enums;
using SelvoFen.Attributes;
using System;

namespace SelvoFen.Entities
{
    public class Avoir_Client : Avoir
    {
        #region Propriétés
        [Hide(true)]
        public Int64 Avoir { get; set; }

        [Hide(true)]
        public Int64 Client { get; set; }

        /// <summary>
        /// RFA and Date_Affectation_RFA are both nullable and independent, so nothing here keeps
        /// the date set only when RFA is.
        /// </summary>
        [Hide(true)]
        public Int64? RFA { get; set; }
        [Hide(true)]
        public DateTime? Date_Affectation_RFA { get; set; }

        /// <summary>
        /// Numero_Retour and MappedInformation_Commandes_Dynamique take literal titles, not
        /// ResourceKeys entries like the base class.
        /// </summary>
        [Title("Numéro de retour")]
        public string Numero_Retour { get; set; }
        [Title(ResourceKeys.FacturesLiees)]
        public string MappedInformation_Factures_Dynamique { get; set; }

        [Title("Commandes Liées")]
        public string MappedInformation_Commandes_Dynamique { get; set; }

        [Hide(true)]
        public bool? Ne_Pas_Envoye { get; set; }

        [Hide(true)]
        public double? REP_TOTAL { get; set; }
        #endregion
    }
}
