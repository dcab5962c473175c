namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant la liste des associations entre contrats prestataires et matériels d'entreprise,
/// avec des informations supplémentaires affichées.
/// </summary>
public class Vue_Contrat_Prestataire_Materiel_Entreprise_List : Contrat_Prestataire_Materiel_Entreprise
{
}
