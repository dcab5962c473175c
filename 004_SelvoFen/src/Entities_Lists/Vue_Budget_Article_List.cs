namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de Vue_Budget_Article avec les colonnes personnalisées.
/// </summary>
public class Vue_Budget_Article_List : Budget_Article
{
}
