namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de Vue_Categorie_Amelioration_Continue avec les colonnes personnalisées.
/// </summary>
public class Vue_Categorie_Amelioration_Continue_List : Categorie_Amelioration_Continue
{
}
