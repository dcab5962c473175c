/*
 * Row type for a purchase contract line. It combines Detail_Contrat_Achat with the shared article
 * descriptors and adds contract text for label, supplier label and client, nullable start and end
 * dates, and four quantity figures. It also carries the supplier order and computed quantity
 * documented below. The class is partial and implements IVue_Detail_List and
 * IVue_Base_Article_List, matching the customer order, supplier order and container line rows.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Detail_Contrat_Achat_List : Detail_Contrat_Achat, IVue_Detail_List, IVue_Base_Article_List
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
        public string MappedInformation_Contrat_Achat { get; set; }
        public string MappedInformation_Contrat_Achat_Libelle { get; set; }
        public string MappedInformation_Contrat_Achat_Libelle_Fournisseur { get; set; }
        public string MappedInformation_Contrat_Achat_Client { get; set; }
        /// <summary>
        /// Nullable, so a contract without a start or end date keeps null rather than
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? MappedInformation_Contrat_Achat_Date_Debut { get; set; }
        public DateTime? MappedInformation_Contrat_Achat_Date_Fin { get; set; }

        public bool? MappedInformation_Marque_Disponible_Tarif_Global { get; set; }
        public bool? MappedInformation_Unite_Vente_KG_Litre { get; set; }
        /// <summary>
        /// Plain doubles for ordered, delivered, remaining and invoiced quantities, each reading 0
        /// until set.
        /// </summary>
        public double Qte_Cmde_En_Cours { get; set; }
        public double Qte_Livree { get; set; }
        public double Qte_Restante { get; set; }
        public double Qte_Facturee { get; set; }

        /// <summary>
        /// Non-nullable, so it reads false unless set.
        /// </summary>
        public bool MappedInformation_Incoterm_IsDDP { get; set; }
        public string MappedInformation_Incoterm { get; set; }

        public bool MappedInformation_Article_IsNotMarchandise { get; set; }
        public string MappedInformation_Article { get; set; }
        [Hide(true)]
        public bool? MappedInformation_Marque_Marque_Sepal { get; set; }

        /// <summary>
        /// The supplier order this purchase line is ordered in, and the quantity worked out for it.
        /// </summary>
        public long? Commande_Fournisseur { get; set; }
        /// <summary>
        /// Non-nullable, so it reads 0 until set, while the supplier order above it can stay null.
        /// </summary>
        public double Quantite_Calculee { get; set; }
    }
}
