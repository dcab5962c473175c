namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de Objectif_Commerciaux avec les données de rendu associées.
/// </summary>
public class Vue_Objectif_Commerciaux_List : Objectif_Commerciaux
{
    /// <summary>
    /// Employee and sector lookup texts for the objective.
    /// </summary>
    [Title("Salarie")]
    public string MappedInformation_Salarie
    {
        get;
        set;
    }
    [Title("Secteur")]
    public string MappedInformation_Secteur
    {
        get;
        set;
    }
}
