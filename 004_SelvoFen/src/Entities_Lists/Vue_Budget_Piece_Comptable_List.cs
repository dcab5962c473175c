namespace SelvoFen.Entities_Lists;

/// <summary>
/// Représente une vue optimisée des pièces comptables dans le contexte de la gestion budgétaire.
/// Utilisée pour regrouper et accéder aux informations pertinentes liées aux pièces comptables associées aux budgets.
/// </summary>
public class Vue_Budget_Piece_Comptable_List : Budget_Piece_Comptable
{
}
