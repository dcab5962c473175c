/*
 * Defines a generic item view model that exposes an article's data as a flat set of settable
 * properties. Each property is marked [Reactive], so ReactiveUI.Fody weaves property-change
 * notification into its setter. The constructor only forwards the wrapped item to
 * ObservableItemViewModel, and this class assigns no property values and has no logic of its own.
 * Every other attribute is declarative metadata from SelvoFen.Attributes: Order numbers, Hide
 * flags, a StringFormat and right alignment on numeric fields, and a Sum footer on most of them.
 * The code that reads that metadata sits outside this class, so editing an attribute changes
 * nothing this class itself does.
 */
using System.Linq;

using SelvoFen.Attributes;
using SelvoFen.Entities_Lists.Base;
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base
{
    /// <summary>
    /// TList must implement IVue_Base_Article_List, convert to T, and have a public parameterless
    /// constructor. T must be Base_Article or derive from it. So a TList row can be used wherever a
    /// T entity is expected, and code constrained this way may call new TList() to create an empty
    /// row. Both type arguments are passed unchanged to ObservableItemViewModel.
    /// </summary>
    public class BaseBase_ArticleItemViewModel<TList, T> : ObservableItemViewModel<TList, T>
       where TList : IVue_Base_Article_List, T, new()
          where T : SelvoFen.Entities.Base_Article
    {
        /// <summary>
        /// Order values here start at 1 and are not contiguous: 15, 23 to 25, 29, 30 and 33 are
        /// never used. A new property can take one of those numbers without colliding with an
        /// existing Order.
        /// </summary>
        [Reactive]
        [Order(1)]
        public  string Code_Article_Temp { get; set; }

        [Reactive]
        [Order(2)]
        public string Libelle_Long { get; set; }

        [Reactive]
        [Order(3)]
        public  string MappedInformation_Fournisseur { get; set; }

        [Reactive]
        [Order(4)]
        public string MappedInformation_Famille { get; set; }

        /// <summary>
        /// Nullable numeric properties usually carry three annotations together: Float2 on double?
        /// or Entire on int?, right alignment, and a Sum footer. Because the type is nullable, null
        /// means no value is known, which is distinct from a weight of 0.
        /// </summary>
        [Reactive]
        [Order(5)]
        [StringFormat(StringFormatStandard.Float2)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public  double? Poid_Net_UVC { get; set; }

        [Reactive]
        [Order(6)]
        [StringFormat(StringFormatStandard.Float2)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public double? Poid_Net_Egoutte_UVC { get; set; }

        [Reactive]
        [Order(7)]
        [StringFormat(StringFormatStandard.Entire)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public int? PCB_Colis { get; set; }

        [Reactive]
        [Order(8)]
        [StringFormat(StringFormatStandard.Entire)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public int? PCB_Palette { get; set; }

        [Reactive]
        [Order(9)]
        [StringFormat(StringFormatStandard.Float2)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public double? Poid_Net_Palette { get; set; }

        [Reactive]
        [Order(10)]
        public string MappedInformation_Type_Palette { get; set; }

        /// <summary>
        /// Hidden properties in this class carry no Order value. This one is a double? with no
        /// StringFormat, alignment or Footer, unlike the visible doubles declared around it.
        /// </summary>
        [Reactive]
        [Hide(true)]
        public double? MappedInformation_Type_Palette_Coefficient_Camion { get; set; }

        [Reactive]
        [Order(11)]
        public string MappedInformation_Origine_Dynamique { get; set; }

        [Reactive]
        [Order(12)]
        public string MappedInformation_Marque { get; set; }

        [Reactive]
        [Order(13)]
        public string MappedInformation_Gamme { get; set; }

        [Reactive]
        [Order(14)]
        public string MappedInformation_Unite_Vente { get; set; }

        /// <summary>
        /// Order jumps from 14 to 16 here, so no property in this class uses 15.
        /// </summary>
        [Reactive]
        [Order(16)]
        [StringFormat(StringFormatStandard.Float2)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public double? Marge {get; set;}

        /// <summary>
        /// A plain bool cannot hold an unknown state: an unset Bio reads as false. Droit_Douane, by
        /// contrast, is declared bool? and can stay null.
        /// </summary>
        [Reactive]
        [Order(17)]
        public bool Bio { get; set; }

        [Reactive]
        [Order(18)]
        public  bool MSC { get; set; }

        [Reactive]
        [Order(19)]
        public  string Reference_Organisme_Certificateur { get; set; }

        /// <summary>
        /// These three int? properties use the Entire format and a Sum footer, the same annotation
        /// set as the other whole-number fields such as PCB_Colis.
        /// </summary>
        [Reactive]
        [Order(20)]
        [StringFormat(StringFormatStandard.Entire)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public  int? DLUO { get; set; }

        [Reactive]
        [Order(21)]
        [StringFormat(StringFormatStandard.Entire)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public  int? DLUO_Date_Courte { get; set; }

        [Reactive]
        [Order(22)]
        [StringFormat(StringFormatStandard.Entire)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public  int? DLUO_Mini_Fournisseur { get; set; }

        [Reactive]
        [Order(26)]
        public string Commentaire { get; set; }

        /// <summary>
        /// Declared bool?, so this property has three states (true, false, null), unlike the
        /// non-nullable bool properties beside it.
        /// </summary>
        [Reactive]
        [Order(27)]
        public bool? Droit_Douane { get; set; }

        [Reactive]
        [Order(28)]
        public bool Gestion_Litre { get; set; }

        [Reactive]
        [Order(31)]
        public  string MappedInformation_Sous_Sous_Categorie { get; set; }

        [Reactive]
        [Order(32)]
        [StringFormat(StringFormatStandard.Entire)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public  int? PCB_Couche { get; set; }

        [Reactive]
        [Order(34)]
        [StringFormat(StringFormatStandard.Float2)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public double? Poid_Brut_UVC { get; set; }

        [Reactive]
        [Order(35)]
        public  string MappedInformation_Categorie { get; set; }

        [Reactive]
        [Order(36)]
        public string MappedInformation_Sous_Categorie_Dynamique { get; set; }

        [Reactive]
        [Order(37)]
        [StringFormat(StringFormatStandard.Float2)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public  double? Nb_Litre_UVC { get; set; }

        [Reactive]
        [Order(38)]
        [StringFormat(StringFormatStandard.Float2)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public double? Tare_UVC { get; set; }

        [Reactive]
        [Order(39)]
        [StringFormat(StringFormatStandard.Float2)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public double? Hauteur_UVC { get; set; }

        [Reactive]
        [Order(40)]
        [StringFormat(StringFormatStandard.Float2)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public double? Largeur_UVC { get; set; }

        [Reactive]
        [Order(41)]
        [StringFormat(StringFormatStandard.Float2)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public  double? Longueur_UVC { get; set; }

        [Reactive]
        [Order(42)]
        [StringFormat(StringFormatStandard.Float2)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public double? Poid_Brut_Colis { get; set; }

        [Reactive]
        [Order(43)]
        [StringFormat(StringFormatStandard.Float2)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public  double? Poid_Net_Colis { get; set; }

        [Reactive]
        [Order(44)]
        [StringFormat(StringFormatStandard.Float2)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public  double? Poid_Net_Egoutte_Colis { get; set; }

        [Reactive]
        [Order(45)]
        [StringFormat(StringFormatStandard.Float2)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public  double? Tare_Colis { get; set; }

        [Reactive]
        [Order(46)]
        [StringFormat(StringFormatStandard.Float2)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public double? Longueur_Colis { get; set; }

        [Reactive]
        [Order(47)]
        [StringFormat(StringFormatStandard.Float2)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public  double? Largeur_Colis { get; set; }

        [Reactive]
        [Order(48)]
        [StringFormat(StringFormatStandard.Float2)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public double? Hauteur_Colis { get; set; }

        [Reactive]
        [Order(49)]
        public  string MappedInformation_Type_Conditionnement { get; set; }

        [Reactive]
        [Order(50)]
        public  string MappedInformation_Particularite_Conditionnement { get; set; }

        /// <summary>
        /// Entire format and right alignment like its int? neighbours, but with no Footer
        /// attribute. So no Sum footer is declared for this property.
        /// </summary>
        [Reactive]
        [Order(51)]
        [StringFormat(StringFormatStandard.Entire)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        public int? UVC_Palette_Camion { get; set; }

        /// <summary>
        /// Orders 58 down to 52 are assigned in reverse declaration order. Hauteur_Palette is 58,
        /// Largeur 57, Longueur 56, Tare 55, Poid_Net_Egoutte 54,
        /// MappedInformation_Sous_Conditionnement 53 and Poid_Brut_Palette 52. Ranked by Order,
        /// Poid_Brut_Palette therefore comes first and Hauteur_Palette last, opposite to how they
        /// are written.
        /// </summary>
        [Reactive]
        [Order(58)]
        [StringFormat(StringFormatStandard.Float2)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public  double? Hauteur_Palette { get; set; }

        [Reactive]
        [Order(57)]
        [StringFormat(StringFormatStandard.Float2)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public  double? Largeur_Palette { get; set; }

        [Reactive]
        [Order(56)]
        [StringFormat(StringFormatStandard.Float2)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public  double? Longueur_Palette { get; set; }

        [Reactive]
        [Order(55)]
        [StringFormat(StringFormatStandard.Float2)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public  double? Tare_Palette { get; set; }

        [Reactive]
        [Order(54)]
        [StringFormat(StringFormatStandard.Float2)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public  double? Poid_Net_Egoutte_Palette { get; set; }

        [Reactive]
        [Order(53)]
        public  string MappedInformation_Sous_Conditionnement { get; set; }

        [Reactive]
        [Order(52)]
        [StringFormat(StringFormatStandard.Float2)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public  double? Poid_Brut_Palette { get; set; }

        /// <summary>
        /// After the reversed block, Order resumes ascending at 59 and 60. Both are int? fields
        /// with the usual Entire, right-aligned, Sum annotation set.
        /// </summary>
        [Reactive]
        [Order(59)]
        [StringFormat(StringFormatStandard.Entire)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public int? PCB_Couche_Palette { get; set; }

        [Reactive]
        [Order(60)]
        [StringFormat(StringFormatStandard.Entire)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Footer(FooterType.Sum)]
        public int? PCB_UVC_Palette { get; set; }

        /// <summary>
        /// From here on most properties are marked Hide(true) and have no Order. The visible
        /// exceptions are interleaved: Identifiant (62), Code_Article_Numeric,
        /// UVC_Palette_Camion_Appro and MappedInformation_Conditionnement (61).
        /// </summary>
        [Reactive]
        [Hide(true)]
        public  string MappedInformation_Incoterm { get; set; }

        /// <summary>
        /// Non-nullable, so this reads false until something sets it. This class never derives it
        /// from MappedInformation_Incoterm or Incoterm.
        /// </summary>
        [Reactive]
        [Hide(true)]
        public  bool MappedInformation_Incoterm_IsDDP { get; set; }

        [Reactive]
        [Hide(true)]
        public  bool? MappedInformation_Marque_Disponible_Tarif_Global { get; set; }

        [Reactive]
        [Hide(true)]
        public  bool? MappedInformation_Unite_Vente_KG_Litre { get; set; }

        /// <summary>
        /// Hidden, whereas Code_Article_Temp is the visible property with Order 1. The two are
        /// separate auto-properties, and nothing in this class copies one into the other.
        /// </summary>
        [Reactive]
        [Hide(true)]
        public string Code_Article { get; set; }

        /// <summary>
        /// Order 62 is the highest Order in the class, even though this property is declared among
        /// the hidden ones rather than at the end.
        /// </summary>
        [Reactive]
        [Order(62)]
        public long Identifiant { get; set; }

        /// <summary>
        /// This property has neither an Order nor a Hide attribute, only right alignment. Unlike
        /// the other numeric fields, it has no StringFormat and no Footer.
        /// </summary>
        [Reactive]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        public long? Code_Article_Numeric { get; set; }

        [Reactive]
        [Hide(true)]
        public string Reference_Fournisseur { get; set; }

        [Reactive]
        [Hide(true)]
        public string Libelle_Long_En { get; set; }

        [Reactive]
        [Hide(true)]
        public string Libelle_Facture { get; set; }

        [Reactive]
        [Hide(true)]
        public string Libelle_Facture_En { get; set; }

        [Reactive]
        [Hide(true)]
        public string Code_EAN13 { get; set; }

        [Reactive]
        [Hide(true)]
        public string Code_EAN14_Colis { get; set; }

        [Reactive]
        [Hide(true)]
        public string Code_EAN14_Palette { get; set; }

        [Reactive]
        [Hide(true)]
        public string Nomenclature_CEE { get; set; }

        /// <summary>
        /// Many of these hidden long? properties share a base name with a visible
        /// MappedInformation_ string, for example Fournisseur, Famille, Marque, Gamme and
        /// Unite_Vente. Nothing in this class links each pair, so setting one leaves the other
        /// unchanged.
        /// </summary>
        [Reactive]
        [Hide(true)]
        public long? Conditionnement { get; set; }

        [Reactive]
        [Hide(true)]
        public long? Type_Conditionnement { get; set; }

        [Reactive]
        [Hide(true)]
        public long? Fournisseur { get; set; }

        [Reactive]
        [Hide(true)]
        public long? Famille { get; set; }

        [Reactive]
        [Hide(true)]
        public long? Categorie { get; set; }

        [Reactive]
        [Hide(true)]
        public long? Sous_Categorie { get; set; }

        [Reactive]
        [Hide(true)]
        public long? Sous_Sous_Categorie { get; set; }

        [Reactive]
        [Hide(true)]
        public long? Unite_Vente { get; set; }

        [Reactive]
        [Hide(true)]
        public long? Type_Palette { get; set; }

        [Reactive]
        [Hide(true)]
        public long? Marque { get; set; }

        [Reactive]
        [Hide(true)]
        public long? Gamme { get; set; }

        [Reactive]
        [Hide(true)]
        public long? Adresse { get; set; }

        [Reactive]
        [Hide(true)]
        public long? Incoterm { get; set; }

        [Reactive]
        [Hide(true)]
        public long? Particularite_Conditionnement { get; set; }

        [Reactive]
        [Hide(true)]
        public long? Sous_Conditionnement { get; set; }

        [Reactive]
        [Hide(true)]
        public long? Taux_TVA { get; set; }

        /// <summary>
        /// A plain bool, so this reads false when nothing has set it.
        /// </summary>
        [Reactive]
        [Hide(true)]
        public bool Livraison_Container { get; set; }

        [Reactive]
        [Hide(true)]
        public string Compte_Comptable_Achat { get; set; }

        [Reactive]
        [Hide(true)]
        public string Compte_Comptable_Vente { get; set; }

        /// <summary>
        /// Hidden int? with no format, alignment or Footer attributes, unlike the visible PCB_
        /// fields.
        /// </summary>
        [Reactive]
        [Hide(true)]
        public int? PCB_Palette_Supplement { get; set; }

        /// <summary>
        /// Like Code_Article_Numeric, this property has no Order and no Hide. It has Entire format
        /// and right alignment but no Sum footer, matching UVC_Palette_Camion.
        /// </summary>
        [Reactive]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.Entire)]
        public int? UVC_Palette_Camion_Appro { get; set; }

        /// <summary>
        /// Declared after the hidden block but given Order 61. By Order it therefore falls between
        /// PCB_UVC_Palette (60) and Identifiant (62).
        /// </summary>
        [Reactive]
        [Order(61)]
        public string MappedInformation_Conditionnement { get; set; }

        [Reactive]
        [Hide(true)]
        public string Numero_Agrement { get; set; }

        /// <summary>
        /// All construction work is delegated to ObservableItemViewModel with the given item. No
        /// property above is initialised here, so any value they hold comes from outside this
        /// class.
        /// </summary>
        public BaseBase_ArticleItemViewModel(TList item) : base(item)
        {
        }
    }
}
