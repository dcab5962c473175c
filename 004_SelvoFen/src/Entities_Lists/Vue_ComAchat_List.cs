namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste avec des colonnes personnalisées.
/// </summary>
public class Vue_ComAchat_List : ComAchat
{
    /// <summary>
    /// Sector lookup text shown next to the purchase record.
    /// </summary>
    [Title("Secteur")]
    public string MappedInformation_Secteur
    {
        get;
        set;
    }
}
