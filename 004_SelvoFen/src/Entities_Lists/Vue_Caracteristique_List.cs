using SelvoFen.Attributes;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    /// <summary>
    /// List row for a characteristic that adds its category as text.
    /// </summary>
    public class Vue_Caracteristique_List : Caracteristique
    {
        #region Mapped information

        #region Categorie_Caracteristique

        [Title("Catégorie Caractéristique")]
        public string MappedInformation_Categorie_Caracteristique { get; set; }

        #endregion

        #endregion
        /// <summary>
        /// Value (French, English) of the characteristic that an article takes on import, as Article_Caracteristique holds it.
        /// </summary>
        public string Valeur { get; set; }
        public string Valeur_En { get; set; }
    }
}
