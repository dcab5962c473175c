using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de Vue_Budget avec les colonnes personnalisées.
/// </summary>
public class Vue_Budget_List : Budget
{
    /// <summary>
    /// Lookup texts filled by the mapper; null shows an empty cell.
    /// </summary>
    [Title(ResourceKeys.Client)]
    public string MappedInformation_Client
    {
        get;
        set;
    }

    /// <summary>
    /// Title from the resource keys, so it follows the localised label.
    /// </summary>
    [Title(ResourceKeys.Type_Budget)]
    public string MappedInformation_Type_Budget
    {
        get;
        set;
    }

    [Title(ResourceKeys.Type_Paiement_Budget)]
    public string MappedInformation_Type_Paiement_Budget
    {
        get;
        set;
    }
}
