namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de Vue_Avoir_Contenu avec les colonnes personnalisées.
/// </summary>
public class Vue_Avoir_Contenu_List : Avoir_Contenu, Base.IVue_Avoir_Contenu_List
{
    /// <summary>
    /// Only column this view adds to Avoir_Contenu.
    /// </summary>
    public string MappedInformation_Unite_Vente
    {
        get;
        set;
    }
}
