/*
 * Flattens a supplier-invoice detail line into one list row. The class extends
 * Detail_Facture_Fournisseur, implements IVue_Detail_List and IVue_Base_Article_List, and shares
 * the common article property set of the detail list classes. It adds the supplier order line, the
 * supplier invoice, the order's supplier number and incoterm data. No member holds logic, so each
 * value stays at its type default until the code filling the list assigns it.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities_Lists.Base;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Detail_Facture_Fournisseur_List : SelvoFen.Entities.Detail_Facture_Fournisseur, IVue_Detail_List, IVue_Base_Article_List
    {
        /// <summary>
        /// Carries Hide(true), as does the final MappedInformation_Marque_Marque_Sepal member.
        /// </summary>
        [Hide(true)]
        public string MappedInformation_Code_Libelle
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable long with right alignment, so a row with no numeric code shows null rather than
        /// 0.
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right)]
        public long? Code_Article_Numeric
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
        /// Nullable so that an unmapped coefficient is null and not a misleading 0.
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
        /// A bool? in which null stands for no mapped value, distinct from false.
        /// </summary>
        public bool? MappedInformation_Marque_Disponible_Tarif_Global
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
        /// Links the line back to its supplier order line and then to the supplier invoice it
        /// belongs to.
        /// </summary>
        public string MappedInformation_Detail_Commande_Fournisseur
        {
            get;
            set;
        }

        public string MappedInformation_Facture_Fournisseur
        {
            get;
            set;
        }

        /// <summary>
        /// Non-nullable, so an unset flag reads false, whereas the article flags above default to
        /// null.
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

        /// <summary>
        /// The supplier number as carried on the supplier order, kept as a separate string from
        /// MappedInformation_Fournisseur.
        /// </summary>
        public string MappedInformation_Commande_Fournisseur_Numero_Fournisseur
        {
            get;
            set;
        }

        public string MappedInformation_Article
        {
            get;
            set;
        }

        public bool MappedInformation_Article_IsNotMarchandise
        {
            get;
            set;
        }

        /// <summary>
        /// Hidden by Hide(true). Being nullable, it can hold null as well as true or false.
        /// </summary>
        [Hide(true)]
        public bool? MappedInformation_Marque_Marque_Sepal
        {
            get;
            set;
        }
    }
}
