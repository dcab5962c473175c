namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de Vue_Categorie avec les colonnes personnalisées.
/// </summary>
public class Vue_Categorie_List : Categorie
{
    /// <summary>
    /// Lookup text of the parent family.
    /// </summary>
    [Title(ResourceKeys.Famille)]
    public string MappedInformation_Famille
    {
        get;
        set;
    }
}
