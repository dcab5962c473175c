namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant la liste des types de palettes utilisées dans le contexte de commande.
/// </summary>
public class Vue_Commande_Type_Palette_List : Commande_Type_Palette
{
}
