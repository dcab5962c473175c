using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Represents a transport order that defines the shipping terms between two entities.
    /// </summary>
    public class Ordre_Transport : EntityWithCreationInformations
    {
        /// <summary>
        /// Numéro de l'ordre de transport.
        /// </summary>
        [NotToDuplicate(true)]
        [Title(ResourceKeys.Ordre_Transport_Numero)]
        public string Numero { get; set; }

        /// <summary>
        /// Commentaire d'entête de l'ordre de transport (non utilisé).
        /// </summary>
        [Hide(true)]
        [Title(ResourceKeys.Ordre_Transport_Commentaire_Entete)]
        public string Commentaire_Entete { get; set; }

        /// <summary>
        /// Footer comment of the transport order, hidden from grids and given no title, unlike the
        /// header comment above it.
        /// </summary>
        [Hide(true)]
        public string Commentaire_PiedPage { get; set; }

        /// <summary>
        /// Montant du transport.
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Title(ResourceKeys.Ordre_Transport_Montant_Transport)]
        public double Montant_Transport { get; set; }

        /// <summary>
        /// Montant du supplément sur le transport.
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Title(ResourceKeys.Ordre_Transport_Montant_Supplement)]
        public double? Montant_Supplement { get; set; }

        /// <summary>
        /// Montant total de l'ordre de transport.
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Title(ResourceKeys.Ordre_Transport_Montant_Total)]
        public double Montant_Total { get; set; }

        /// <summary>
        /// Identifiant du transporteur.
        /// </summary>
        [Hide(true)]
        public long Transporteur { get; set; }

        /// <summary>
        /// Date de l'ordre de transport.
        /// </summary>
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.Ordre_Transport_Date_Ordre_Transport)]
        public DateTime Date_Ordre_Transport { get; set; }

        /// <summary>
        /// Identifiant du taux de TVA sur le transport.
        /// </summary>
        [Hide(true)]
        public long? Taux_TVA { get; set; }

        /// <summary>
        /// Nombre de palettes.
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.Entier)]
        [Title(ResourceKeys.Ordre_Transport_Nb_Palette)]
        public int? Nb_Palette { get; set; }

        /// <summary>
        /// Nombre de palettes utilisées pour le calcul du transport.
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.Entier)]
        [Title(ResourceKeys.Ordre_Transport_Nb_Palette_Calcul_Transport)]
        public int? Nb_Palette_Calcul_Transport { get; set; }

        /// <summary>
        /// Indique si l'ordre de transport a été envoyé.
        /// </summary>
        [Title(ResourceKeys.Ordre_Transport_Envoye)]
        public bool Envoye { get; set; }

        /// <summary>
        /// Date d'envoi de l'ordre de transport.
        /// </summary>
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title(ResourceKeys.Ordre_Transport_Date_Envoye)]
        public DateTime? Date_Envoye { get; set; }

        /// <summary>
        /// Dynamically mapped client information.
        /// </summary>
        [Title(ResourceKeys.Ordre_Transport_MappedInformation_Client_Dynamique)]
        public string MappedInformation_Client_Dynamique { get; set; }

        /// <summary>
        /// Dynamically mapped client command information.
        /// </summary>
        [Title(ResourceKeys.Ordre_Transport_MappedInformation_Commande_Client_Dynamique)]
        public string MappedInformation_Commande_Client_Dynamique { get; set; }

        /// <summary>
        /// Dynamically mapped supplier command information.
        /// </summary>
        [Title(ResourceKeys.Ordre_Transport_MappedInformation_Commandes_Fournisseur_Dynamique)]
        public string MappedInformation_Commandes_Fournisseur_Dynamique { get; set; }

        /// <summary>
        /// Dynamically mapped invoice information.
        /// </summary>
        [Title(ResourceKeys.Ordre_Transport_MappedInformation_Factures_Dynamique)]
        public string MappedInformation_Factures_Dynamique { get; set; }

        /// <summary>
        /// Indicates if the order is not for pallets.
        /// </summary>
        [Hide(true)]
        public bool NPFNP { get; set; }

        /// <summary>
        /// Indicates if a half-pallet is transported.
        /// </summary>
        [Hide(true)]
        public bool Demi_Palette { get; set; }

        /// <summary>
        /// Indicates whether non-managed pallets are transported.
        /// </summary>
        [Hide(true)]
        public bool Palette_Non_Geree_Transport { get; set; }

        /// <summary>
        /// The supplier ID.
        /// </summary>
        [NotToDuplicate(true)]
        [Title("Ref. Fournisseur")]
        public string Numero_Fournisseur { get; set; }

        /// <summary>
        /// Indicate whether the order has been canceled.
        /// </summary>
        [Hide(true)]
        public bool Annule { get; set; } = false;

        /// <summary>
        /// Subcontractor stored as free text, not as an identifier like Transporteur, so it cannot
        /// be joined to another record. Hidden in grids.
        /// </summary>
        [Hide(true)]
        public string Sous_Traitant { get; set; }
        /// <summary>
        /// Date tied to the subcontractor. It has neither Hide nor Title, so a grid driven by these
        /// attributes shows it under its raw property name while Sous_Traitant stays hidden. Adding
        /// Hide here changes what users see.
        /// </summary>
        public DateTime? Date_Sous_Traitant { get; set; }

    }
}
