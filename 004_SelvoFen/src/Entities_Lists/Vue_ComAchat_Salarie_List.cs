namespace SelvoFen.Entities_Lists;

/// <summary>
/// Vue_ComAchat_Salarie_List est une classe représentant les données retournées d'une recherche via les filtres prédéfinis côté client.
/// </summary>
public class Vue_ComAchat_Salarie_List : ComAchat_Salarie
{
}
