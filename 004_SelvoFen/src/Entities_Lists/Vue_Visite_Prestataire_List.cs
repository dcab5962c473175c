namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de visites prestataires avec des colonnes personnalisées.
/// </summary>
public class Vue_Visite_Prestataire_List : Visite_Prestataire
{
    /// <summary>
    /// All four columns are lookup texts for display only.
    /// </summary>
    [Title("Prestataire")]
    public string MappedInformation_Prestataire
    {
        get;
        set;
    }

    [Title("Contrat Prestataire")]
    public string MappedInformation_Contrat_Prestataire
    {
        get;
        set;
    }

    /// <summary>
    /// Title is singular while the property names Materiel_Entreprise.
    /// </summary>
    [Title("Materiel")]
    public string MappedInformation_Materiel_Entreprise
    {
        get;
        set;
    }

    [Title("Type Visite")]
    public string MappedInformation_Type_Visite
    {
        get;
        set;
    }
}
