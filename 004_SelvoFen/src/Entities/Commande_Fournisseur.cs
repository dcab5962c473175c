/*
 * Extends Commande with supplier-order data: hidden long links (Commande, Fournisseur, optional
 * Client_Direct), production and customs flags, container and loading times, returned pallet
 * counts, and free-text MappedInformation_* fields titled by resource keys. The quantities,
 * coordinates and freight pricing at the end carry no attributes and are all nullable, so each can
 * be absent on its own.
 */
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities
{
    public class Commande_Fournisseur : Commande
    {
        /// <summary>
        /// Commande, Fournisseur and Client_Direct are hidden long values, and only Client_Direct
        /// may be null.
        /// </summary>
        [Hide(true)]
        public long Commande { get; set; }
        [Hide(true)]
        public long Fournisseur { get; set; }
        [Hide(true)]
        public long? Client_Direct { get; set; }
        [Title(ResourceKeys.Confirmation_Production)]
        public bool Confirmation_Production { get; set; }
        [Title(ResourceKeys.Numero_Fournisseur)]
        public string Numero_Fournisseur { get; set; }
        [Title("Exclu FNP")]
        public bool NPFNP { get; set; }
        [Hide(true)]
        public int? Nb_Palette_Rendu_Transporteur { get; set; }
        [Hide(true)]
        public int? Nb_BigBag_Rendu_Transporteur { get; set; }
        [Hide(true)]
        public int? Nb_PalBox_Rendu_Transporteur { get; set; }
        [Hide(true)]
        public string Date_Depart_Histo { get; set; }
        /// <summary>
        /// The five MappedInformation_*_Dynamique strings are titled and not hidden, and nothing in
        /// this class fills them.
        /// </summary>
        [Title(ResourceKeys.MappedInformation_Commande_Client_Dynamique)]
        public string MappedInformation_Commande_Client_Dynamique { get; set; }
        [Title(ResourceKeys.MappedInformation_Articles_Dynamique)]
        public string MappedInformation_Articles_Dynamique { get; set; }
        [Title(ResourceKeys.MappedInformation_Factures_Dynamique)]
        public string MappedInformation_Factures_Dynamique { get; set; }
        [Title(ResourceKeys.MappedInformation_Contrats_Achat_Dynamique)]
        public string MappedInformation_Contrats_Achat_Dynamique { get; set; }
        [Title(ResourceKeys.MappedInformation_Pays_Fournisseur_Dynamique)]
        public string MappedInformation_Pays_Fournisseur_Dynamique { get; set; }
        /// <summary>
        /// Container RDV, arrival and departure are full nullable DateTime values, while
        /// Chargement_Debut and Chargement_Fin below are TimeSpan? values.
        /// </summary>
        [Hide(true)]
        public DateTime? Heure_RDV_Conteneur { get; set; }
        [Hide(true)]
        public DateTime? Heure_Arrivee_Conteneur { get; set; }
        [Hide(true)]
        public DateTime? Heure_Depart_Conteneur { get; set; }
        [Hide(true)]
        public int? Nbre_Interimaires { get; set; }
        [Hide(true)]
        public long? Adresse_Chargement { get; set; }
        /// <summary>
        /// Declare_Douane is a plain bool that defaults to false, while Date_Decalartion_Douane may
        /// stay null.
        /// </summary>
        [Hide(true)]
        public bool Declare_Douane { get; set; }
        [Hide(true)]
        public DateTime? Date_Decalartion_Douane { get; set; }
        [Title("Chargement Vrac")]
        public bool Chargement_Vrac { get; set; }
        [Hide(true)]
        public string Commentaire_Chargement { get; set; }
        [Hide(true)]
        public int? Palette_Europe_Rendu { get; set; }
        [Hide(true)]
        public bool Hayon { get; set; }
        [Hide(true)]
        public TimeSpan? Chargement_Debut { get; set; }
        [Hide(true)]
        public TimeSpan? Chargement_Fin { get; set; }
        [Hide(true)]
        public bool Maritime { get; set; }

        /// <summary>
        /// Supplier order made from a direct customer order: planned and delivered quantities,
        /// where it leaves from and goes to, and its freight terms.
        /// </summary>
        public double? Quantite_Prevue { get; set; }
        /// <summary>
        /// Planned and delivered quantities are separate nullable doubles, and no rule here ties
        /// one to the other.
        /// </summary>
        public double? Quantite_Livree { get; set; }
        /// <summary>
        /// Coordinates are stored as strings, so they need parsing before any numeric use.
        /// </summary>
        public string Origine_Long { get; set; }
        public string Origine_Lat { get; set; }
        public string Destination_Long { get; set; }
        public string Destination_Lat { get; set; }
        /// <summary>
        /// The freight flags are bool?, so each has three states: true, false and not set.
        /// </summary>
        public bool? Frais_Port { get; set; }
        public double? Prix_Port_Base { get; set; }
        public double? Taux_de_TVA { get; set; }
        public bool? Port_Paye { get; set; }
        public double? DeviseDeBase_Prix_HT { get; set; }
    }
}
