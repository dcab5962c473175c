/*
 * Widens a pallet with display columns for list views: summed quantities in units and parcels,
 * depot, address and lot data, article classification, supplier, brand, packaging and client
 * reservation. Most members are plain settable values. Four are computed from base Palette fields
 * on every read: three yes/no flags showing which real costs are recorded, and a price per
 * kilogram. The class also implements IVue_Detail_List and IVue_Base_Article_List, so rows can be
 * handled through those interfaces.
 */
using System;
using System.Collections.Generic;

using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Palette_List : Palette, IVue_Detail_List, IVue_Base_Article_List
    {
        [Hide(true)]
        public string MappedInformation_Code_Libelle { get; set; }

        [Title(ResourceKeys.Depot)]
        public string MappedInformation_Depot { get; set; }

        /// <summary>
        /// Quantite_Colis, Quantite_Restante and Quantite_Restante_Colis are non-nullable doubles
        /// with a sum footer, so a row where they are not set adds 0 to the total.
        /// </summary>
        [Title(ResourceKeys.Quantite_En_Colis)]
        [Footer(FooterType.Sum)]
        public double Quantite_Colis { get; set; }

        [Title(ResourceKeys.Quantite_Restante)]
        [Footer(FooterType.Sum)]
        public double Quantite_Restante { get; set; }

        [Title(ResourceKeys.Quantite_Restante_En_Colis)]
        [Footer(FooterType.Sum)]
        public double Quantite_Restante_Colis { get; set; }

        [Title(ResourceKeys.Commande_Fournisseur)]
        public string MappedInformation_Commande_Fournisseur { get; set; }

        [Title(ResourceKeys.Reception)]
        public string MappedInformation_Utilisateur_Reception { get; set; }

        [Title(ResourceKeys.Adresse)]
        public string MappedInformation_Adresse_Depot { get; set; }

        [Hide(true)]
        [Title(ResourceKeys.Picking)]
        public bool MappedInformation_Adresse_Depot_Picking { get; set; }

        [Title(ResourceKeys.Lot)]
        public string MappedInformation_Lot { get; set; }

        /// <summary>
        /// This is the only property here given two footer types, a minimum and a maximum, and it
        /// is formatted as a date without time.
        /// </summary>
        [Title(ResourceKeys.DLUO_Lot)]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Footer(FooterType.Minimum, FooterType.Maximum)]
        public DateTime? MappedInformation_DLUO_Lot { get; set; }

        [Title(ResourceKeys.Type_Conditionnement)]
        public string MappedInformation_Type_Conditionnement { get; set; }

        [Title(ResourceKeys.Conditionnement)]
        public string MappedInformation_Conditionnement { get; set; }

        [Title(ResourceKeys.Fournisseur)]
        public string MappedInformation_Fournisseur { get; set; }

        [Title(ResourceKeys.Famille)]
        public string MappedInformation_Famille { get; set; }

        [Title(ResourceKeys.Categorie)]
        public string MappedInformation_Categorie { get; set; }

        [Title(ResourceKeys.Sous_Sous_Categorie)]
        public string MappedInformation_Sous_Sous_Categorie { get; set; }

        [Title(ResourceKeys.Unite)]
        public string MappedInformation_Unite_Vente { get; set; }

        [Title(ResourceKeys.Type_Palette)]
        public string MappedInformation_Type_Palette { get; set; }

        [Title(ResourceKeys.Marque)]
        public string MappedInformation_Marque { get; set; }

        [Title(ResourceKeys.Sous_Conditionnement)]
        public string MappedInformation_Sous_Conditionnement { get; set; }

        [Title(ResourceKeys.Gamme)]
        public string MappedInformation_Gamme { get; set; }

        [Title(ResourceKeys.Particularite_Conditionnement)]
        public string MappedInformation_Particularite_Conditionnement { get; set; }

        [Title(ResourceKeys.Disponibilite_Marque)]
        public bool? MappedInformation_Marque_Disponible_Tarif_Global { get; set; }

        [Title(ResourceKeys.Coefficient_Camion_TP)]
        public double? MappedInformation_Type_Palette_Coefficient_Camion { get; set; }

        [Title(ResourceKeys.Unite_En_KG_Ou_Litre)]
        public bool? MappedInformation_Unite_Vente_KG_Litre { get; set; }

        [Title(ResourceKeys.Incoterm_IsDDP)]
        public bool MappedInformation_Incoterm_IsDDP { get; set; }

        [Title(ResourceKeys.Incoterm)]
        public string MappedInformation_Incoterm { get; set; }

        [Title(ResourceKeys.Code_Article)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        public long? Code_Article_Numeric { get; set; }

        [Title(ResourceKeys.Article)]
        public string MappedInformation_Article { get; set; }

        [Title(ResourceKeys.Article_Not_Marchandise)]
        public bool MappedInformation_Article_IsNotMarchandise { get; set; }

        [Title(ResourceKeys.Commandes_Client)]
        public string MappedInformation_Commandes_Client { get; set; }

        /// <summary>
        /// A hidden string that defaults to null until the caller sets it.
        /// </summary>
        [Hide(true)]
        public string Background_Color { get; set; }

        [Hide(true)]
        public bool MappedInformation_Produit_MOM { get; set; }

        [Hide(true)]
        public bool RachatSydebex { get; set; }

        [Title("Réservé à")]
        public string MappedInformation_Reservation_Client { get; set; }

        [Hide(true)]
        public bool? MappedInformation_Marque_Marque_Sepal { get; set; }

        /// <summary>
        /// These read-only flags are recomputed on each get. Each is true when the matching real
        /// value on Palette is non-null (unit price, transport cost or accessory charges) and false
        /// otherwise. They are declared bool? but are never null.
        /// </summary>
        [Hide(true)]
        public bool? Facture_Marchandise { get { return this.Prix_Unitaire_Reel != null; } }

        [Hide(true)]
        public bool? Facture_Transport { get { return this.Cout_Transport_Reel != null; } }

        [Hide(true)]
        public bool? Facture_FA { get { return this.Cout_Frais_Accessoire_Reel != null; } }

        /// <summary>
        /// A null Cout_Revient counts as 0. A null Poid_Net_UVC fails the == 1 test and falls to
        /// GetValueOrDefault(1), so the cost is divided by 1. Example: cost 12.5 with weight 2.5
        /// gives 5, and cost 12.5 with a null weight gives 12.5. A weight of exactly 0 divides by
        /// zero, which in double arithmetic yields infinity or NaN rather than an exception. The
        /// result is never null.
        /// </summary>
        public double? Prix_KG => (this.Cout_Revient.GetValueOrDefault() / (this.Poid_Net_UVC.GetValueOrDefault() == 1 ?  1 : this.Poid_Net_UVC.GetValueOrDefault(1)));

        public Vue_Palette_List() { }
    }
}
