namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de Vue_File_LAPS avec les colonnes personnalisées.
/// </summary>
public class Vue_FILE_LAPS_List : FILE_LAPS
{
    /// <summary>
    /// Employee who entered the file.
    /// </summary>
    [Title("Salarie")]
    public string MappedInformation_Salarie_Saisie
    {
        get;
        set;
    }
}
