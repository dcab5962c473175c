/*
 * Flattens a sales-contract detail line into one list row. The class extends the
 * Detail_Contrat_Vente entity, implements IVue_Detail_List and IVue_Base_Article_List, and adds
 * article, contract, quantity and incoterm values as plain auto-properties. No property computes
 * anything, so each one keeps its type default until the code that builds the list assigns it:
 * null for strings and nullable types, 0 for double, false for bool. The only display attributes
 * used are Hide and AlignmentFormat.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities_Lists.Base;
using System;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Detail_Contrat_Vente_List : SelvoFen.Entities.Detail_Contrat_Vente, IVue_Detail_List, IVue_Base_Article_List
    {
        /// <summary>
        /// Marked Hide(true). Only one other member in this class,
        /// MappedInformation_Marque_Marque_Sepal, carries this attribute.
        /// </summary>
        [Hide(true)]
        public string MappedInformation_Code_Libelle
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable long, so a row with no numeric code reads null rather than 0. It is the only
        /// member here aligned right.
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right)]
        public long? Code_Article_Numeric
        {
            get;
            set;
        }

        /// <summary>
        /// A long rather than a string, unlike most MappedInformation members. Among the five
        /// detail list classes in this set, only this one has it.
        /// </summary>
        public long? MappedInformation_Article_Referent
        {
            get;
            set;
        }

        public string MappedInformation_Type_Conditionnement
        {
            get;
            set;
        }

        public string MappedInformation_Conditionnement
        {
            get;
            set;
        }

        public string MappedInformation_Fournisseur
        {
            get;
            set;
        }

        public string MappedInformation_Famille
        {
            get;
            set;
        }

        public string MappedInformation_Categorie
        {
            get;
            set;
        }

        public string MappedInformation_Unite_Vente
        {
            get;
            set;
        }

        public string MappedInformation_Type_Palette
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable double, so an unmapped coefficient stays null and can be told apart from a real
        /// 0.
        /// </summary>
        public double? MappedInformation_Type_Palette_Coefficient_Camion
        {
            get;
            set;
        }

        public string MappedInformation_Marque
        {
            get;
            set;
        }

        public string MappedInformation_Sous_Conditionnement
        {
            get;
            set;
        }

        public string MappedInformation_Gamme
        {
            get;
            set;
        }

        public string MappedInformation_Type_Certification
        {
            get;
            set;
        }

        public string MappedInformation_Particularite_Conditionnement
        {
            get;
            set;
        }

        public string MappedInformation_Sous_Sous_Categorie
        {
            get;
            set;
        }

        /// <summary>
        /// A bool? that is null when nothing was mapped, which is distinct from false.
        /// </summary>
        public bool? MappedInformation_Marque_Disponible_Tarif_Global
        {
            get;
            set;
        }

        /// <summary>
        /// From here to MappedInformation_Contrat_Vente_Depot_Libelle, the values describe the
        /// parent sales contract: its code, label, start and end dates, and depot id and label.
        /// </summary>
        public string MappedInformation_Contrat_Vente
        {
            get;
            set;
        }

        public string MappedInformation_Contrat_Vente_Libelle
        {
            get;
            set;
        }

        /// <summary>
        /// Both contract dates are nullable, so a missing bound reads null rather than
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? MappedInformation_Contrat_Vente_Debut
        {
            get;
            set;
        }

        public DateTime? MappedInformation_Contrat_Vente_Fin
        {
            get;
            set;
        }

        public long? MappedInformation_Contrat_Vente_Depot_Identifiant
        {
            get;
            set;
        }

        public string MappedInformation_Contrat_Vente_Depot_Libelle
        {
            get;
            set;
        }

        public string MappedInformation_Contrat_Achat
        {
            get;
            set;
        }

        public bool? MappedInformation_Unite_Vente_KG_Litre
        {
            get;
            set;
        }

        /// <summary>
        /// The five Qte_ quantities from here on are non-nullable doubles, so an unset quantity
        /// reads 0. Only Qte_Initiale_Resa is nullable and can tell a missing value apart from
        /// zero.
        /// </summary>
        public double Qte_Cmde_En_Cours
        {
            get;
            set;
        }

        public double Qte_Livree
        {
            get;
            set;
        }

        /// <summary>
        /// Stored as assigned and not computed from the other quantities here, so changing ordered,
        /// delivered or invoiced quantities does not update it.
        /// </summary>
        public double Qte_Restante
        {
            get;
            set;
        }

        public double Qte_Facturee
        {
            get;
            set;
        }

        public double Qte_Restante_Resa
        {
            get;
            set;
        }

        public double? Qte_Initiale_Resa
        {
            get;
            set;
        }

        /// <summary>
        /// A plain bool, unlike the bool? flags above, so an unset value reads as false.
        /// </summary>
        public bool MappedInformation_Incoterm_IsDDP
        {
            get;
            set;
        }

        public string MappedInformation_Incoterm
        {
            get;
            set;
        }

        public string MappedInformation_Article
        {
            get;
            set;
        }

        /// <summary>
        /// A non-nullable flag that reads false until set.
        /// </summary>
        public bool MappedInformation_Article_IsNotMarchandise
        {
            get;
            set;
        }

        public string MappedInformation_Contrat_Vente_Client
        {
            get;
            set;
        }

        /// <summary>
        /// Hidden through Hide(true), like the code-and-label property at the top of the class.
        /// </summary>
        [Hide(true)]
        public bool? MappedInformation_Marque_Marque_Sepal
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so a line with no mapped order date reads null.
        /// </summary>
        public DateTime? MappedInformation_Date_Last_Commande
        {
            get;
            set;
        }

        /// <summary>
        /// When set, an order made from an EDI order for this contract line gets an extra LCLUM
        /// line.
        /// </summary>
        public bool Traite_LCLUM { get; set; }
    }
}
