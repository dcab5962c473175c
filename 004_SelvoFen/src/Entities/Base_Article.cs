/*
 * Describes one article as a flat set of auto-properties with no behaviour: codes and labels, UVC,
 * colis and palette measures and counts, hidden nullable long values, and yes/no flags. Each
 * property's attributes declare its title key or literal, whether it is hidden, its numeric format
 * and alignment, and whether a Sum or Average footer applies. The attributes do nothing by
 * themselves and take effect only where other code reads them by reflection. The class inherits
 * from EntityWithoutCreationInformations rather than the EntityWithCreationInformations base used
 * by most other entities here.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class Base_Article : EntityWithoutCreationInformations
    {
        /// <summary>
        /// Unlike the other label and code strings, Code_Article is declared non-nullable but has
        /// no initializer, so a fresh instance still holds null until it is assigned. It carries
        /// both Hide(true) and a Title key.
        /// </summary>
        [Hide(true)]
        [Title(ResourceKeys.CodeArticle)]
        public string Code_Article { get; set; }
        /// <summary>
        /// This hidden nullable long and the later ones, from Type_Conditionnement through Marque,
        /// Gamme, Adresse, Incoterm and the rest, read null when unset. That makes 0 a real stored
        /// value, not a sign of absence.
        /// </summary>
        [Hide(true)]
        public long? Unite_Vente { get; set; }
        [Title(ResourceKeys.LibelleLong)]
        public string? Libelle_Long { get; set; }
        /// <summary>
        /// Libelle_Facture is hidden and its title uses the LibelleCourt key; the two _En labels
        /// that follow are hidden and have no title.
        /// </summary>
        [Hide(true)]
        [Title(ResourceKeys.LibelleCourt)]
        public string? Libelle_Facture { get; set; }
        [Hide(true)]
        public string? Libelle_Long_En { get; set; }
        [Hide(true)]
        public string? Libelle_Facture_En { get; set; }
        [Title(ResourceKeys.ReferenceFournisseur)]
        public string? Reference_Fournisseur { get; set; }
        //IDF UVC
        [Title(ResourceKeys.CodeEAN13)]
        public string? Code_EAN13 { get; set; }
        [Title(ResourceKeys.NomenclatureCEE)]
        public string? Nomenclature_CEE { get; set; }
        /// <summary>
        /// The UVC weights and dimensions share one pattern: double?, NonEntier format, right
        /// alignment and a Sum footer. The nullable type lets a measure stay empty instead of being
        /// stored as 0.
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.PNUVC)]
        public double? Poid_Net_UVC { get; set; }
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.TUVC)]
        public double? Tare_UVC { get; set; }
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.PNEgouttéUVC)]
        public double? Poid_Net_Egoutte_UVC { get; set; }
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.PBUVC)]
        public double? Poid_Brut_UVC { get; set; }
        /// <summary>
        /// The day counts from DLUO onward are int? with the Entier format, which matches their
        /// integer type, and they carry a Sum footer like the weights.
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.Entier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.DLUO)]
        public int? DLUO { get; set; }
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.Entier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.DLUODateCourte)]
        public int? DLUO_Date_Courte { get; set; }
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.Entier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.DLUOMiniFournisseur)]
        public int? DLUO_Mini_Fournisseur { get; set; }
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.LongueurUVC)]
        public double? Longueur_UVC { get; set; }
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.LargeurUVC)]
        public double? Largeur_UVC { get; set; }
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.HauteurUVC)]
        public double? Hauteur_UVC { get; set; }
        /// <summary>
        /// The three PCB counts are int? with Entier format and a Sum footer. Each is an
        /// independent auto-property; none is derived from another or from the PCB_*_Palette counts
        /// further down.
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.Entier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.PCBCOlis)]
        public int? PCB_Colis { get; set; }
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.Entier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.PCBCouche)]
        public int? PCB_Couche { get; set; }
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.Entier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.PCBPalette)]
        public int? PCB_Palette { get; set; }
        [Hide(true)]
        public long? Type_Conditionnement { get; set; }
        [Hide(true)]
        public long? Conditionnement { get; set; }
        [Hide(true)]
        public long? Categorie { get; set; }
        [Hide(true)]
        public long? Famille { get; set; }
        [Hide(true)]
        public long? Fournisseur { get; set; }
        [Hide(true)]
        public long? Type_Palette { get; set; }
        [Hide(true)]
        public long? Marque { get; set; }
        /// <summary>
        /// Droit_Douane is bool?, so it has three states (null, true, false), unlike the plain bool
        /// flags later that default to false.
        /// </summary>
        [Title(ResourceKeys.DroitDouane)]
        public bool? Droit_Douane { get; set; }
        //IDF COLIS
        [Title(ResourceKeys.CodeEAN14Colis)]
        public string? Code_EAN14_Colis { get; set; }
        //IDF PALETTE
        [Title(ResourceKeys.CodeEAN14Palette)]
        public string? Code_EAN14_Palette { get; set; }
        /// <summary>
        /// The colis block repeats the UVC pattern for net, tare, drained and gross weight and
        /// three dimensions: each is double?, NonEntier, right-aligned, with a Sum footer.
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.PNColis)]
        public double? Poid_Net_Colis { get; set; }
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.TColis)]
        public double? Tare_Colis { get; set; }
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.PNEgouttéColis)]
        public double? Poid_Net_Egoutte_Colis { get; set; }
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.PBColis)]
        public double? Poid_Brut_Colis { get; set; }
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.LongueurColis)]
        public double? Longueur_Colis { get; set; }
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.LargeurColis)]
        public double? Largeur_Colis { get; set; }
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.HauteurColis)]
        public double? Hauteur_Colis { get; set; }
        /// <summary>
        /// The palette weights and Longueur_Palette follow the same summed, right-aligned NonEntier
        /// pattern as the colis block.
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.PNPalette)]
        public double? Poid_Net_Palette { get; set; }
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.TPalette)]
        public double? Tare_Palette { get; set; }
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.PNEgouttéPalette)]
        public double? Poid_Net_Egoutte_Palette { get; set; }
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.PBPalette)]
        public double? Poid_Brut_Palette { get; set; }
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [Title(ResourceKeys.LongueurPalette)]
        public double? Longueur_Palette { get; set; }
        /// <summary>
        /// Largeur_Palette and Hauteur_Palette keep the format and alignment but, unlike
        /// Longueur_Palette just above, declare no Footer attribute.
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Title(ResourceKeys.LargeurPalette)]
        public double? Largeur_Palette { get; set; }
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Title(ResourceKeys.HauteurPalette)]
        public double? Hauteur_Palette { get; set; }
        [Hide(true)]
        public long? Gamme { get; set; }
        [Title(ResourceKeys.Commentaire)]
        public string? Commentaire { get; set; }
        /// <summary>
        /// The palette and truck counts from here use Entier format without a footer.
        /// PCB_Palette_Supplement, between them, carries only a title, with no format or alignment
        /// attribute.
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.Entier)]
        [Title(ResourceKeys.PCBCouchePalette)]
        public int? PCB_Couche_Palette { get; set; }
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.Entier)]
        [Title(ResourceKeys.PCBUVCPalette)]
        public int? PCB_UVC_Palette { get; set; }
        [Title(ResourceKeys.PCBPaletteSupplement)]
        public int? PCB_Palette_Supplement { get; set; }
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.Entier)]
        [Title(ResourceKeys.UVCPaletteCamion)]
        public int? UVC_Palette_Camion { get; set; }
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.Entier)]
        [Title(ResourceKeys.UVCPalettteCamionAppro)]
        public int? UVC_Palette_Camion_Appro { get; set; }
        //IDF Article
        [Title(ResourceKeys.CodeArticleTemp)]
        public string? Code_Article_Temp { get; set; }
        [Hide(true)]
        public long? Adresse { get; set; }
        [Hide(true)]
        public long? Sous_Conditionnement { get; set; }
        [Hide(true)]
        public long? Particularite_Conditionnement { get; set; }
        [Title(ResourceKeys.ReferenceOrganismeCertificateur)]
        public string? Reference_Organisme_Certificateur { get; set; }
        /// <summary>
        /// Gestion_Litre and the other plain bool flags (Bio, MSC, Livraison_Container, Halal,
        /// Casher, RSPO) default to false and cannot hold an unknown state. Nb_Litre_UVC is stored
        /// separately, and nothing here ties it to this flag.
        /// </summary>
        [Title(ResourceKeys.GestionLitre)]
        public bool Gestion_Litre { get; set; }
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Title(ResourceKeys.NbLitreUVC)]
        public double? Nb_Litre_UVC { get; set; }
        /// <summary>
        /// Marge is the only property in this class with an Average footer rather than Sum.
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Average)]
        [Title(ResourceKeys.Marge)]
        public double? Marge { get; set; }
        [Hide(true)]
        public long? Taux_TVA { get; set; }
        [Title(ResourceKeys.Bio)]
        public bool Bio { get; set; }
        [Title(ResourceKeys.MSC)]
        public bool MSC { get; set; }
        [Hide(true)]
        public long? Sous_Sous_Categorie { get; set; }
        [Title(ResourceKeys.CompteComptableAchat)]
        public string? Compte_Comptable_Achat { get; set; }
        [Title(ResourceKeys.CompteComptableVente)]
        public string? Compte_Comptable_Vente { get; set; }
        [Title(ResourceKeys.NumeroAgrement)]
        public string? Numero_Agrement { get; set; }
        [Hide(true)]
        public long? Incoterm { get; set; }
        [Title(ResourceKeys.LivraisonContainer)]
        public bool Livraison_Container { get; set; }
        /// <summary>
        /// Halal, Casher and RSPO pass literal strings to Title, as does the Origine MP property
        /// below. This shows the attribute accepts either a ResourceKeys value or plain text.
        /// </summary>
        [Title("Halal")]
        public bool Halal { get; set; }
        [Title("Casher")]
        public bool Casher { get; set; }
        [Title("RSPO")]
        public bool RSPO { get; set; }
        /// <summary>
        /// The three MappedInformation_*_Dynamique strings are non-nullable but uninitialized, so
        /// they hold null on a new instance. They have a title and are not hidden.
        /// </summary>
        [Title(ResourceKeys.SousCategorie)]
        public string MappedInformation_Sous_Categorie_Dynamique { get; set; }
        [Title(ResourceKeys.Origine)]
        public string MappedInformation_Origine_Dynamique { get; set; }
        [Title("Origine MP")]
        public string MappedInformation_Origine_MP_Dynamique { get; set; }
    }
}
