using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Représente la liaison d'une facture et d'un client.
    /// </summary>
    public class Facture_Client : Facture
    {
        /// <summary>
        /// Identifiant de la facture.
        /// </summary>
        [Hide(true)]
        public long Facture { get; set; }

        /// <summary>
        /// Identifiant du client.
        /// </summary>
        [Hide(true)]
        public long Client { get; set; }

        /// <summary>
        /// Identifiant du fournisseur.
        /// </summary>
        [Hide(true)]
        public long? Fournisseur { get; set; }

        /// <summary>
        /// Vrai si la facture est éditée.
        /// </summary>
        [Title(ResourceKeys.Facture_Client_Edite)]
        public bool Edite { get; set; }

        /// <summary>
        /// Date d'édition de la facture.
        /// </summary>
        [Title(ResourceKeys.Facture_Client_Date_Edition)]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Edition { get; set; }

        /// <summary>
        /// Vrai si la facture est envoyée.
        /// </summary>
        [Title(ResourceKeys.Facture_Client_Envoye)]
        public bool? Envoye { get; set; }

        /// <summary>
        /// Vrai si c'est une facture proforma.
        /// </summary>
        [Hide(true)]
        public bool Proforma { get; set; }

        /// <summary>
        /// Identifiant de la ristourne fournisseur.
        /// </summary>
        [Hide(true)]
        public long? Ristourne_Fournisseur { get; set; }

        /// <summary>
        /// Identifiant de la RFA.
        /// </summary>
        [Hide(true)]
        public long? RFA { get; set; }

        /// <summary>
        /// Date d'affectation de la RFA.
        /// </summary>
        [Hide(true)]
        public DateTime? Date_Affectation_RFA { get; set; }

        /// <summary>
        /// Vrai si la facture ne doit pas être envoyée.
        /// </summary>
        [Hide(true)]
        public bool? Ne_Pas_Envoye { get; set; }

        /// <summary>
        /// Vrai si la facture est une facture complémentaire.
        /// </summary>
        [Hide(true)]
        public bool Facture_Complementaire { get; set; }

        /// <summary>
        /// Nullable total with no title and no Hide attribute, so a grid reading these attributes
        /// shows it under its raw property name. Null means no value was loaded, which is not the
        /// same as zero; keep that difference when summing or formatting it.
        /// </summary>
        public double? REP_TOTAL { get; set; }
    }
}
