namespace SelvoFen.Entities_Lists;

/// <summary>
/// Représente une liste personnalisée pour la vue des périodes de contrat de prestataire.
/// Cette classe hérite de <see cref="Periode_Contrat_Prestataire"/> et est utilisée pour afficher
/// les informations liées aux périodes de contrat avec un formatage spécifique.
/// </summary>
public class Vue_Periode_Contrat_Prestataire_List : Periode_Contrat_Prestataire
{
}
