using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Représente un fournisseur.
    /// </summary>
    public class Fournisseur : Entreprise
    {
        /// <summary>
        /// Identifiant de l'entreprise du fournisseur.
        /// </summary>
        [Hide(true)]
        public long Entreprise { get; set; }

        /// <summary>
        /// Code du fournisseur.
        /// </summary>
        [Title(ResourceKeys.Fournisseur_Code)]
        public string Code { get; set; }

        /// <summary>
        /// Vrai si le fournisseur est bloqué.
        /// </summary>
        [Title("Alerte Commande")]
        public bool? Bloque { get; set; }

        /// <summary>
        /// Date de début fermeture.
        /// </summary>
        [Title(ResourceKeys.Fournisseur_Date_Debut_Fermeture)]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Debut_Fermeture { get; set; }

        /// <summary>
        /// Date de fin fermeture.
        /// </summary>
        [Title(ResourceKeys.Fournisseur_Date_Fin_Fermeture)]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Fin_Fermeture { get; set; }

        /// <summary>
        /// Identifiant du secteur du fournisseur.
        /// </summary>
        [Hide(true)]
        public long? Secteur { get; set; }

        /// <summary>
        /// Identifiant de l'incoterm du fournisseur.
        /// </summary>
        [Hide(true)]
        public long? Incoterm { get; set; }

        /// <summary>
        /// Vrai si le fournisseur est maritime.
        /// </summary>
        [Hide(true)]
        public bool Maritime { get; set; }

        /// <summary>
        /// Vrai si le fournisseur est un laboratoire.
        /// </summary>
        [Hide(true)]
        public bool IsLaboratoire { get; set; }

        /// <summary>
        /// 0 : Prix bas 1 : Prix moyen 2 : Prix haut
        /// </summary>
        [Hide(true)]
        public int Tranche_Tarif { get; set; }

        /// <summary>
        /// Compte payeur.
        /// </summary>
        [Title(ResourceKeys.Fournisseur_Compte_Payeur)]
        public string Compte_Payeur { get; set; }

        /// <summary>
        /// Identifiant du taux de TVA du fournisseur.
        /// </summary>
        [Hide(true)]
        public long? Taux_TVA { get; set; }

        /// <summary>
        /// Ville de l'incoterm du fournisseur.
        /// </summary>
        [Hide(true)]
        public string Incoterm_Ville { get; set; }

        /// <summary>
        /// Vrai si le fournisseur est sur l'incoterm DDP (droits de douanes)
        /// </summary>
        [Hide(true)]
        public bool? Incoterm_Droit_Douane { get; set; }

        /// <summary>
        /// Vrai si le fournisseur est sur l'incoterm DDP (Fret maritime).
        /// </summary>
        [Hide(true)]
        public bool? Incoterm_Fret_Maritime { get; set; }

        /// <summary>
        /// Vrai si le fournisseur est sur l'incoterm DDP (Transport).
        /// </summary>
        [Hide(true)]
        public bool? Incoterm_Transport { get; set; }

        /// <summary>
        /// Vrai si le fournisseur est sur l'incoterm DDP (Assurance).
        /// </summary>
        [Hide(true)]
        public bool? Incoterm_Assurance { get; set; }

        /// <summary>
        /// Identifiant du mode de règlement du fournisseur.
        /// </summary>
        [Hide(true)]
        public long? Mode_Reglement { get; set; }

        /// <summary>
        /// Identifiant du délai de règlement du fournisseur.
        /// </summary>
        [Hide(true)]
        public long? Delai_Reglement { get; set; }

        /// <summary>
        /// Identifiant de la devise du fournisseur.
        /// </summary>
        [Hide(true)]
        public long? Devise { get; set; }

        /// <summary>
        /// Commentaire du fournisseur.
        /// </summary>
        [Title(ResourceKeys.Fournisseur_Commentaire)]
        public string Commentaire { get; set; }

        /// <summary>
        /// Vrai si le fournisseur a un forfait de transport.
        /// </summary>
        [Hide(true)]
        public bool Forfait_Transport { get; set; }

        /// <summary>
        /// Vrai si le fournisseur est un grand import (1 camion par jour).
        /// </summary>
        [Hide(true)]
        public bool Grand_Import { get; set; }

        /// <summary>
        /// Vrai si l'échange de palette est obligatoire.
        /// </summary>
        [Hide(true)]
        public bool Echange_Palette_Obligatoire { get; set; }

        /// <summary>
        /// Agent ayant importé le fournisseur.
        /// </summary>
        [Hide(true)]
        public long? Agent { get; set; }

        /// <summary>
        /// Vrai si la remise documentaire est activée.
        /// </summary>
        [Hide(true)]
        public bool Remise_Documentaire { get; set; }

        /// <summary>
        /// Définition de lot (type ISO ou Lot-Colis-Date)
        /// </summary>
        [Hide(true)]
        public string Lot_Definition { get; set; }

        /// <summary>
        /// Mode d'identification à la grosse (on parlera de GTIN 12…)
        /// </summary>
        [Hide(true)]
        public string Lot_Mode_Identification_UVC { get; set; }

        /// <summary>
        /// Mode d'identification à la grosse si la DDM/DLUO est gérée
        /// </summary>
        [Hide(true)]
        public string Lot_Mode_Identification_UVC_DDM { get; set; }

        /// <summary>
        /// Mode d'identification au détail/colis
        /// </summary>
        [Hide(true)]
        public string Lot_Mode_Identification_Colis { get; set; }

        /// <summary>
        /// Mode d'identification au détail/colis si la DDM/DLUO est gérée
        /// </summary>
        [Hide(true)]
        public string Lot_Mode_Identification_Colis_DDM { get; set; }

        /// <summary>
        /// Définition de lot (type ISO ou Lot-Colis-Date)
        /// </summary>
        [Hide(true)]
        public string Lot_Definition_En { get; set; }

        /// <summary>
        /// Mode d'identification à la grosse (on parlera de GTIN 12…)
        /// </summary>
        [Hide(true)]
        public string Lot_Mode_Identification_UVC_En { get; set; }

        /// <summary>
        /// Mode d'identification à la grosse si la DDM/DLUO est gérée
        /// </summary>
        [Hide(true)]
        public string Lot_Mode_Identification_UVC_DDM_En { get; set; }

        /// <summary>
        /// Mode d'identification au détail/colis
        /// </summary>
        [Hide(true)]
        public string Lot_Mode_Identification_Colis_En { get; set; }

        /// <summary>
        /// Mode d'identification au détail/colis si la DDM/DLUO est gérée
        /// </summary>
        [Hide(true)]
        public string Lot_Mode_Identification_Colis_DDM_En { get; set; }

        /// <summary>
        /// Nb jrs livraison sans PPX
        /// </summary>
        [Hide(true)]
        public int Nb_Jrs_Livraison { get; set; } = 0;
    }
}
