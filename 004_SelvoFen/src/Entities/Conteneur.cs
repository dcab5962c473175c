/*
 * Record holding a Numero_TC, a planned delivery date, ETD, ETA, an RDV date, a document date and
 * three quote amounts. It also has hidden links to a Commande_Fournisseur, a Fournisseur and up to
 * two Transitaire values. Every date and amount is nullable, so each may be unknown on its own.
 * Three *_Histo strings sit beside ETD, ETA and Date_RDV_Sepal, and two
 * MappedInformation_*_Dynamique strings are titled for display.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities
{
    public class Conteneur : EntityWithCreationInformations
    {
        [Title(ResourceKeys.Numero_TC)]
        public string Numero_TC { get; set; }
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.Date_Livraison_Prevue)]
        public DateTime? Date_Livraison_Prevue { get; set; }
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.ETD)]
        public DateTime? ETD { get; set; }
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.ETA)]
        public DateTime? ETA { get; set; }
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.Date_RDV_Sepal)]
        public DateTime? Date_RDV_Sepal { get; set; }
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title("Date Réception Docs")]
        public DateTime? Date_Reception_Docs { get; set; }
        /// <summary>
        /// The three Montant_Devis_* amounts are right-aligned but carry no StringFormat, unlike
        /// the dates above.
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Title(ResourceKeys.Montant_Devis_Fret)]
        public double? Montant_Devis_Fret { get; set; }
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Title("Montant Devis Route")]
        public double? Montant_Devis_Route { get; set; }
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Title("Montant Devis FA")]
        public double? Montant_Devis_FA { get; set; }
        /// <summary>
        /// Carries both Hide(true) and a Title, so a title key is set on a field marked hidden.
        /// </summary>
        [Hide(true)]
        [Title(ResourceKeys.Commentaire)]
        public string Commentaire { get; set; }
        [Hide(true)]
        public long? Commande_Fournisseur { get; set; }
        [Hide(true)]
        public long? Fournisseur { get; set; }
        /// <summary>
        /// Sans_Transitaire is a separate flag, and nothing in this class checks it against the two
        /// Transitaire links.
        /// </summary>
        [Hide(true)]
        public long? Transitaire { get; set; }
        [Hide(true)]
        public long? Transitaire2 { get; set; }
        [Hide(true)]
        public bool Sans_Transitaire { get; set; }
        [Hide(true)]
        public string ETD_Histo { get; set; }
        [Hide(true)]
        public string ETA_Histo { get; set; }
        [Hide(true)]
        public string Date_RDV_Sepal_Histo { get; set; }

        [Title("Surcharge Fret")]
        public bool Surcharge_Fret { get; set; }
        [Title(ResourceKeys.MappedInformation_Facture_Transitaire_Dynamique)]
        public string MappedInformation_Facture_Transitaire_Dynamique { get; set; }
        [Title(ResourceKeys.MappedInformation_Avoir_Fournisseur_Dynamique)]
        public string MappedInformation_Avoir_Fournisseur_Dynamique { get; set; }
    }
}
