namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de Vue_LastSave avec les colonnes personnalisées.
/// </summary>
public class Vue_LastSave_List : LastSave
{
}
