using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de Vue_Routines_Logs avec les colonnes personnalisées.
/// </summary>
public class Vue_Routines_Logs_List : Routines_Logs
{
    /// <summary>
    /// Hidden row colour, paired with the Etat text.
    /// </summary>
    [Hide(true)]
    public string Background_Color
    {
        get;
        set;
    }

    [Title("Etat")]
    public string MappedInformation_Etat
    {
        get;
        set;
    }

    /// <summary>
    /// Whole seconds as long, so sub-second durations show as zero.
    /// </summary>
    [Title("Temps (s)")]
    public long TempsEnSecondes
    {
        get;
        set;
    }

    /// <summary>
    /// Also whole seconds, so the average is truncated.
    /// </summary>
    [Title("Temps Moyen (s)")]
    public long TempsMoyenEnSecondes
    {
        get;
        set;
    }
}
