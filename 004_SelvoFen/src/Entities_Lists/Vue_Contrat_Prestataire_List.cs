/*
 * Service-provider contract row. It adds to Contrat_Prestataire the labels of provider, service,
 * contract type, trigger and equipment, a visit count and a hidden Background_Color, all as plain
 * auto-properties.
 */
namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de contrats prestataires avec des colonnes personnalisées.
/// </summary>
public class Vue_Contrat_Prestataire_List : Contrat_Prestataire
{
    [Title("Prestataire")]
    public string MappedInformation_Prestataire
    {
        get;
        set;
    }

    [Title("Service")]
    public string MappedInformation_Service
    {
        get;
        set;
    }

    [Title("Type Contrat")]
    public string MappedInformation_Type_Contrat
    {
        get;
        set;
    }

    [Title("Déclenchement")]
    public string MappedInformation_Declenchement
    {
        get;
        set;
    }

    [Title("Materiels")]
    public string MappedInformation_Materiels
    {
        get;
        set;
    }

    /// <summary>
    /// Plain int that defaults to 0, so a contract row with no count set reads 0, not null.
    /// </summary>
    [Title("Nb Visites")]
    public int MappedInformation_Nb_Visite
    {
        get;
        set;
    }

    [Hide(true)]
    public string Background_Color
    {
        get;
        set;
    }
}
