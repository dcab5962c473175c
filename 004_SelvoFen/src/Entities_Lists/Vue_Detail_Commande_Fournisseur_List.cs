/*
 * Row type for a supplier order line. It combines Detail_Commande_Fournisseur with the same
 * article descriptors as the other detail row classes. It adds the purchase contract line, the
 * order and its supplier number, delivery and appointment dates, the receiver, and four quantity
 * figures. It implements IVue_Detail_List and IVue_Base_Article_List, so code using those
 * interfaces handles it the same way as the customer order, container and purchase contract line
 * rows.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Detail_Commande_Fournisseur_List : Detail_Commande_Fournisseur, IVue_Detail_List, IVue_Base_Article_List
    {
        [Hide(true)]
        public string MappedInformation_Code_Libelle { get; set; }
        /// <summary>
        /// Nullable numeric article code, right-aligned; it stays null when no number is supplied.
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right)]
        public long? Code_Article_Numeric { get; set; }
        public string MappedInformation_Type_Conditionnement { get; set; }
        public string MappedInformation_Conditionnement { get; set; }
        public string MappedInformation_Fournisseur { get; set; }
        public string MappedInformation_Famille { get; set; }
        public string MappedInformation_Categorie { get; set; }
        public string MappedInformation_Unite_Vente { get; set; }
        public string MappedInformation_Type_Palette { get; set; }
        public double? MappedInformation_Type_Palette_Coefficient_Camion { get; set; }
        public string MappedInformation_Marque { get; set; }
        public string MappedInformation_Sous_Conditionnement { get; set; }
        public string MappedInformation_Gamme { get; set; }
        public string MappedInformation_Type_Certification { get; set; }
        public string MappedInformation_Particularite_Conditionnement { get; set; }
        public string MappedInformation_Sous_Sous_Categorie { get; set; }
        public string MappedInformation_Detail_Contrat_Achat { get; set; }
        public string MappedInformation_Commande_Fournisseur { get; set; }
        public string MappedInformation_Commande_Fournisseur_Numero_Fournisseur { get; set; }
        /// <summary>
        /// The delivery date is non-nullable and defaults to DateTime.MinValue, while the
        /// appointment date is nullable and can be absent.
        /// </summary>
        public DateTime MappedInformation_Date_Livraison_Commande_Fournisseur { get; set; }
        public DateTime? MappedInformation_Date_RDV_SEPAL_Commande_Fournisseur { get; set; }
        public string MappedInformation_Receptionneur { get; set; }
        /// <summary>
        /// Plain doubles, so an unfilled quantity reads 0.
        /// </summary>
        public double Qte_A_Receptionner { get; set; }
        public double Qte_Receptionne { get; set; }
        public double Qte_Facturee { get; set; }
        public double Qte_Reste_A_Facturer { get; set; }

        public bool? MappedInformation_Marque_Disponible_Tarif_Global { get; set; }
        public bool? MappedInformation_Unite_Vente_KG_Litre { get; set; }

        /// <summary>
        /// Non-nullable flag reading false unless set; the two flags above it are nullable.
        /// </summary>
        public bool MappedInformation_Incoterm_IsDDP { get; set; }
        public string MappedInformation_Incoterm { get; set; }

        public bool MappedInformation_Article_IsNotMarchandise { get; set; }
        public string MappedInformation_Article { get; set; }
        public string MappedInformation_Contrat_Achat { get; set; }
        /// <summary>
        /// Hidden nullable flag, declared with the same Hide flag in each detail row class.
        /// </summary>
        [Hide(true)]
        public bool? MappedInformation_Marque_Marque_Sepal { get; set; }
    }
}
