namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de Vue_APPOINTMENT_LAPS avec les colonnes personnalisées.
/// </summary>
public class Vue_APPOINTMENT_LAPS_List : APPOINTMENT_LAPS
{
    /// <summary>
    /// Hidden link id, null when no commercial follow-up is attached.
    /// </summary>
    [Hide(true)]
    public long? SuiviCommercialAssocieId
    {
        get;
        set;
    }

    /// <summary>
    /// Hidden even though a title is set, so the title has no visible effect.
    /// </summary>
    [Hide(true),Title(ResourceKeys.Background_Color)]
    public string? Background_Color
    {
        get;
        set;
    }

    /// <summary>
    /// Nom du salarié représentant pour les données de rendu
    /// </summary>
    [Title("Représentant")]
    public string? MappedInformation_Fullname
    {
        get;
        set;
    }
}
