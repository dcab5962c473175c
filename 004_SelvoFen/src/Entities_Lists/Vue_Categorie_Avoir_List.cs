namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de Vue_Categorie_Avoir avec les colonnes personnalisées.
/// </summary>
public class Vue_Categorie_Avoir_List : Categorie_Avoir
{
}
