using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de Vue_Global_Routines avec les colonnes personnalisées.
/// </summary>
public class Vue_Global_Routines_List : Global_Routines
{
}
