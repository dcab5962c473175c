/*
 * Extends Article with the text, flags and numbers an article list shows alongside the entity's
 * own fields, and implements IVue_Base_Article_List. Most added values are labels copied in from
 * related records such as packaging, supplier, family, category, brand, pallet type and incoterm.
 * Each is only set and read, with no logic here. Members marked Hide stay on the row for code that
 * needs them but are not shown. Title names the column, either through a resource key or as
 * literal text.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Article_List : Article, IVue_Base_Article_List
    {
        #region MappedInformation_Code_Libelle

        /// <summary>
        /// Hidden text kept on the row; nothing here composes it, so whatever fills the row must
        /// set it.
        /// </summary>
        [Hide(true)]
        public string MappedInformation_Code_Libelle { get; set; }

        #endregion

        #region MappedInformation_Type_Conditionnement

        /// <summary>
        /// Packaging type and packing are separate labels, each titled through its own resource
        /// key.
        /// </summary>
        [Title(ResourceKeys.PackagingType)]
        public string MappedInformation_Type_Conditionnement { get; set; }

        #endregion

        #region MappedInformation_Conditionnement

        [Title(ResourceKeys.Packing)]
        public string MappedInformation_Conditionnement { get; set; }

        #endregion


        #region MappedInformation_Fournisseur

        [Title(ResourceKeys.ArticleSupplier)]
        public string MappedInformation_Fournisseur { get; set; }

        #endregion

        #region MappedInformation_Famille

        [Title(ResourceKeys.Family)]
        public string MappedInformation_Famille { get; set; }

        #endregion

        #region MappedInformation_Categorie

        [Title(ResourceKeys.ArticleCategory)]
        public string MappedInformation_Categorie { get; set; }

        #endregion


        #region MappedInformation_Sous_Sous_Categorie

        [Title(ResourceKeys.UnderSubCategory)]
        public string MappedInformation_Sous_Sous_Categorie { get; set; }

        #endregion

        #region MappedInformation_Unite_Vente

        [Title(ResourceKeys.SellingUnit)]
        public string MappedInformation_Unite_Vente { get; set; }

        #endregion

        #region MappedInformation_Type_Palette

        [Title(ResourceKeys.PalletType)]
        public string MappedInformation_Type_Palette { get; set; }

        #endregion

        #region MappedInformation_Marque

        [Title(ResourceKeys.Brand)]
        public string MappedInformation_Marque { get; set; }

        #endregion

        #region MappedInformation_Sous_Cond

        [Title(ResourceKeys.UnderCond)]
        public string MappedInformation_Sous_Conditionnement { get; set; }

        #endregion

        #region MappedInformation_Gamme

        [Title(ResourceKeys.Range)]
        public string MappedInformation_Gamme { get; set; }

        #endregion

        #region MappedInformation_Type_Certification

        [Title(ResourceKeys.CertificationType)]
        public string MappedInformation_Type_Certification { get; set; }

        #endregion

        #region MappedInformation_PARTICULARITE_CONDITIONNEMENT

        [Title(ResourceKeys.PackagingParticularity)]
        public string MappedInformation_Particularite_Conditionnement { get; set; }

        #endregion

        #region MappedInformation_Type_Transport

        [Title(ResourceKeys.TransportType)]
        public string MappedInformation_Type_Transport { get; set; }

        #endregion

        #region BorderColor

        /// <summary>
        /// A hidden row colour held as a string, like the Background_Color members of the other
        /// list rows.
        /// </summary>
        [Hide(true)]
        public string Background_Color { get; set; }

        #endregion

        #region Surveillance

        /// <summary>
        /// A non-nullable bool, so a row that never sets it shows false.
        /// </summary>
        [Title(ResourceKeys.Surveillance)]
        public bool Surveillance { get; set; }

        #endregion

        #region CET

        /// <summary>
        /// A nullable bool, so the row can hold null as well as true or false, and readers must
        /// handle all three.
        /// </summary>
        [Hide(true), Title(ResourceKeys.DisponibleTarifGlobal)]
        public bool? MappedInformation_Marque_Disponible_Tarif_Global { get; set; }

        #endregion

        #region CCC
        /// <summary>
        /// A hidden nullable double; code that reads it must allow for null.
        /// </summary>
        [Hide(true), Title(ResourceKeys.PalletTypeCoefficient)]
        public double? MappedInformation_Type_Palette_Coefficient_Camion { get; set; }

        #endregion

        #region CET
        [Hide(true), Title(ResourceKeys.PackagingType)]
        public bool? MappedInformation_Unite_Vente_KG_Litre { get; set; }

        #endregion

        #region CET
        /// <summary>
        /// A non-nullable bool, so an unset row reads false; it is hidden from display.
        /// </summary>
        [Hide(true)]
        public bool MappedInformation_Incoterm_IsDDP { get; set; }

        #endregion

        #region MappedInformation_Incoterm
        [Hide(true)]
        public string MappedInformation_Incoterm { get; set; }
        #endregion

        #region MappedInformation_Secteurs_Tarifs
        /// <summary>
        /// Has no Title or Hide attribute, so nothing here names or hides its column.
        /// </summary>
        public string MappedInformation_Secteur_Tarif { get; set; }
        #endregion

        #region MappedInformation_Secteurs_Tarifs
        /// <summary>
        /// A nullable long, so a row can carry no numeric code; it is right-aligned and titled
        /// through a resource key.
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right), Title(ResourceKeys.ArticleCodeNumeric)]
        public long? Code_Article_Numeric { get; set; }
        #endregion

        #region MappedInformation_Article_Referent
        /// <summary>
        /// Holds text even though it is right-aligned, and its title is literal text rather than a
        /// resource key.
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right), Title("Article Référent")]
        public string MappedInformation_Article_Referent { get; set; }
        #endregion

        #region MappedInformation_Marque_Sepal
        [Hide(true)]
        public bool? MappedInformation_Marque_Marque_Sepal { get; set; }
        #endregion

        #region Fiche_Technique
        /// <summary>
        /// A non-nullable bool shown under the literal title FT OK; an unset row reads false.
        /// </summary>
        [Title("FT OK")]
        public bool MappedInformation_FT { get; set; }
        #endregion

        #region Allergene

        /// <summary>
        /// Carries no MappedInformation prefix but is likewise just a settable bool, and it reads
        /// false when unset.
        /// </summary>
        [Title("Allergène")]
        public bool Allergene { get; set; }

        #endregion

        /// <summary>
        /// The parent structure of the article (its Nom: SEC, ROS, PAN, GIR...) and the damage rate
        /// of all types over 30 days.
        /// </summary>
        public Structure Structure_Parent { get; set; }
        /// <summary>
        /// Nullable, so a row with no figure holds null rather than 0; it carries no display
        /// attributes.
        /// </summary>
        public double? AllTypesDamage { get; set; }
    }
}
