/*
 * Label validation row that adds five text fields to Validation_Etiquette: article, two
 * validators, state and brand, each a plain auto-property.
 */
namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une validation d'étiquette avec des informations supplémentaires.
/// </summary>
public class Vue_Validation_Etiquette_List : Validation_Etiquette
{
    [Title("Article")]
    public string MappedInformation_Article
    {
        get;
        set;
    }

    /// <summary>
    /// The two validators are separate strings. Nothing here requires the second to differ from the
    /// first or to be set after it.
    /// </summary>
    [Title("Valideur 1")]
    public string MappedInformation_Valideur1
    {
        get;
        set;
    }

    [Title("Valideur 2")]
    public string MappedInformation_Valideur2
    {
        get;
        set;
    }

    [Title("Etat")]
    public string MappedInformation_Etat
    {
        get;
        set;
    }

    [Title("Marque")]
    public string MappedInformation_Marque
    {
        get;
        set;
    }
}
