/*
 * Row type for a customer order line: Detail_Commande_Client plus the article descriptors also
 * declared by the supplier order, container and purchase contract line rows. These cover code,
 * packaging, family, category, sales unit, pallet, brand, range and certification. It then adds
 * order data: order and customer number, departure and delivery dates, preparer and quantity
 * figures. It is partial and implements IVue_Detail_List and IVue_Base_Article_List, so code using
 * those interfaces can handle it with the other line rows.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Detail_Commande_Client_List : Detail_Commande_Client, IVue_Detail_List, IVue_Base_Article_List
    {

        /// <summary>
        /// Hidden text, declared with the same Hide flag in each detail row class.
        /// </summary>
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
        public string MappedInformation_Detail_Contrat_Vente { get; set; }
        /// <summary>
        /// Title given as a literal string; most of the descriptors above carry no attribute at
        /// all.
        /// </summary>
        [Title("Commande Client")]
        public string MappedInformation_Commande_Client { get; set; }
        public string MappedInformation_Commande_Client_Numero_Client { get; set; }
        /// <summary>
        /// Non-nullable, so a row without a departure date holds DateTime.MinValue. Only the
        /// delivery date below has a date-only format and a title.
        /// </summary>
        public DateTime MappedInformation_Date_Depart_Commande_Client { get; set; }
        [StringFormat(StringFormatStandard.DateSansHeure)]
        [Title("Date Livraison")]
        public DateTime MappedInformation_Date_Livraison_Commande_Client { get; set; }

        public string MappedInformation_Preparateur { get; set; }
        /// <summary>
        /// The six quantities are plain doubles, so an unfilled one reads 0 rather than null.
        /// </summary>
        public double Qte_Prepare { get; set; }
        public double Qte_A_Preparer { get; set; }
        public double Qte_Livree { get; set; }
        public double Qte_Reste_A_Livrer { get; set; }
        public double Qte_Facturee { get; set; }
        public double Qte_Reste_A_Facturer { get; set; }
        public string MappedInformation_Commandes_Fournisseur { get; set; }

        /// <summary>
        /// Nullable flags: null stays distinct from false when the value is not supplied.
        /// </summary>
        public bool? MappedInformation_Marque_Disponible_Tarif_Global { get; set; }
        public bool? MappedInformation_Unite_Vente_KG_Litre { get; set; }

        /// <summary>
        /// Non-nullable, so it reads false unless set, unlike the nullable flags above.
        /// </summary>
        public bool MappedInformation_Incoterm_IsDDP { get; set; }
        public string MappedInformation_Incoterm { get; set; }

        public string MappedInformation_Article { get; set; }
        public bool MappedInformation_Article_IsNotMarchandise { get; set; }
        [Title("Client")]
        public string MappedInformation_Client { get; set; }

        [Hide(true)]
        public bool? MappedInformation_Marque_Marque_Sepal { get; set; }

        /// <summary>
        /// The purchase contract line matching this line (a direct order's supplier order is made
        /// from it).
        /// </summary>
        public long? Detail_Contrat_Achat_Correspondant { get; set; }
    }
}
