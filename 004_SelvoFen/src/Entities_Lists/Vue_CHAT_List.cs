namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de Vue_CHAT avec les colonnes personnalisées.
/// </summary>
public class Vue_CHAT_List : CHAT
{
    /// <summary>
    /// Employee who wrote the message.
    /// </summary>
    [Title("Salarie")]
    public string MappedInformation_Salarie_Saisie
    {
        get;
        set;
    }

    /// <summary>
    /// Hidden id of an attached photo file, null when there is none.
    /// </summary>
    [Hide(true)]
    public long? Fichier_Photo_Id
    {
        get;
        set;
    }
}
