namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de Vue_Materiel_Entreprise avec les colonnes personnalisées.
/// </summary>
public class Vue_Materiel_Entreprise_List : Materiel_Entreprise
{
    /// <summary>
    /// No Hide attribute, so it may appear as a column.
    /// </summary>
    public string Background_Color
    {
        get;
        set;
    }
}
