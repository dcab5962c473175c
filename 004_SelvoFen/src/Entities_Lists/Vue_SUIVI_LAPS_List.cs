namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de Vue_SUIVI_LAPS avec les colonnes personnalisées.
/// </summary>. 
public class Vue_SUIVI_LAPS_List : SUIVI_LAPS
{
}
