/*
 * Row type for a container line: Detail_Conteneur plus the article descriptors shared with the
 * other detail row classes. It adds text for the container and for the supplier order line it
 * comes from. It implements IVue_Detail_List and IVue_Base_Article_List, and unlike the order line
 * rows it declares no dates or quantity figures of its own.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Detail_Conteneur_List : Detail_Conteneur, IVue_Detail_List, IVue_Base_Article_List
    {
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
        /// <summary>
        /// Text for the container and the supplier order line, in place of the order fields the
        /// other detail rows carry.
        /// </summary>
        public string MappedInformation_Conteneur { get; set; }
        public string MappedInformation_Detail_Commande_Fournisseur { get; set; }

        public bool? MappedInformation_Marque_Disponible_Tarif_Global { get; set; }
        public bool? MappedInformation_Unite_Vente_KG_Litre { get; set; }

        /// <summary>
        /// Non-nullable, so it reads false unless set.
        /// </summary>
        public bool MappedInformation_Incoterm_IsDDP { get; set; }
        public string MappedInformation_Incoterm { get; set; }
        public string MappedInformation_Article { get; set; }
        public bool MappedInformation_Article_IsNotMarchandise { get; set; }
        /// <summary>
        /// Hidden text and hidden flag, declared the same way in each detail row class.
        /// </summary>
        [Hide(true)]
        public string MappedInformation_Code_Libelle { get; set; }
        [Hide(true)]
        public bool? MappedInformation_Marque_Marque_Sepal { get; set; }
    }
}
