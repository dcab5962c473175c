/*
 * Declares the settable values an article row must expose. Most are strings, and three flags are
 * bool? so they can hold null apart from false. MappedInformation_Type_Palette_Coefficient_Camion
 * is double?. MappedInformation_Incoterm_IsDDP is a plain bool. Code_Article_Numeric is Int64?,
 * and the using directive is needed only for the Int64 name.
 */
using System;

namespace SelvoFen.Entities_Lists.Base
{
    public interface IVue_Base_Article_List
    {
        string MappedInformation_Type_Conditionnement { get; set; }
        string MappedInformation_Conditionnement { get; set; }
        string MappedInformation_Fournisseur { get; set; }
        string MappedInformation_Famille { get; set; }
        string MappedInformation_Categorie { get; set; }
        string MappedInformation_Sous_Sous_Categorie { get; set; }
        string MappedInformation_Unite_Vente { get; set; }
        string MappedInformation_Type_Palette { get; set; }
        double? MappedInformation_Type_Palette_Coefficient_Camion { get; set; }
        string MappedInformation_Marque { get; set; }
        string MappedInformation_Sous_Conditionnement { get; set; }
        string MappedInformation_Gamme { get; set; }
        string MappedInformation_Particularite_Conditionnement { get; set; }

        /// <summary>
        /// These three flags are nullable, so an implementer can report null as a distinct third
        /// state instead of false.
        /// </summary>
        bool? MappedInformation_Marque_Disponible_Tarif_Global { get; set; }
        bool? MappedInformation_Marque_Marque_Sepal { get; set; }
        bool? MappedInformation_Unite_Vente_KG_Litre { get; set; }

        /// <summary>
        /// A plain bool, so this flag has no null state, unlike the three flags above.
        /// </summary>
        bool MappedInformation_Incoterm_IsDDP { get; set; }
        string MappedInformation_Incoterm { get; set; }

        string MappedInformation_Code_Libelle { get; set; }

        Int64? Code_Article_Numeric { get; set; }
    }
}
