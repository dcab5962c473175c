namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de secteurs prestataires avec des colonnes personnalisées.
/// </summary>
public class Vue_Secteur_Prestataire_List : Secteur_Prestataire
{
}
