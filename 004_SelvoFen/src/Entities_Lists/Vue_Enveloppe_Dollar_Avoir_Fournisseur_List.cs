namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de Vue_Enveloppe_Dollar_Avoir_Fournisseur avec les colonnes personnalisées.
/// </summary>
public class Vue_Enveloppe_Dollar_Avoir_Fournisseur_List : Enveloppe_Dollar_Avoir_Fournisseur
{
    /// <summary>
    /// Both columns are untitled lookup texts shown with default headers.
    /// </summary>
    public string MappedInformation_Avoir_Fournisseur
    {
        get;
        set;
    }

    public string MappedInformation_Enveloppe_Dollar
    {
        get;
        set;
    }
}
