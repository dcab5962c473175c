using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists;

/// <summary>
/// Représente une vue de liste pour les dates de blocage des factures d'achat,
/// incluant des informations supplémentaires et des formattages spécifiques.
/// </summary>
public class Vue_Date_Blocage_Factures_Achat_List : Date_Blocage_Factures_Achat
{
}
