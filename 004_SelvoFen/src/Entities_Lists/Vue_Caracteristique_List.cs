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
    }
}
