using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de Vue_Avoir avec les colonnes personnalisées.
/// </summary>
public class Vue_Avoir_List : Avoir, Base.IVue_Avoir_List
{
    /// <summary>
    /// No attributes here, so headers fall back to the grid defaults.
    /// </summary>
    public string MappedInformation_Devise
    {
        get;
        set;
    }

    public string Paye_String
    {
        get;
        set;
    }

    public string MappedInformation_Categorie_Avoir
    {
        get;
        set;
    }

    public string MappedInformation_Sous_Categorie_Avoir
    {
        get;
        set;
    }

    /// <summary>
    /// Not hidden here, unlike the client and supplier credit-note views.
    /// </summary>
    public string Background_Color
    {
        get;
        set;
    }
}
