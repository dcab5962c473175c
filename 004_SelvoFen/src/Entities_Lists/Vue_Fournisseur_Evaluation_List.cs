namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de Vue_Fournisseur_Evaluation  avec les colonnes personnalisées.
/// </summary>
public class Vue_Fournisseur_Evaluation_List : Fournisseur_Evaluation
{
    [Title("Fournisseur")]
    public string MappedInformation_Fournisseur
    {
        get;
        set;
    }
    /// <summary>
    /// This attribute applies to the property below despite the blank line.
    /// </summary>
    [Title("Conclusion")]

    public string MappedInformation_Etat_Entreprise
    {
        get;
        set;
    }

    /// <summary>
    /// An int, not a date, so no date formatting applies; it is centred only.
    /// </summary>
    [Title("Date Evaluation")]
    [AlignmentFormat(AlignmentFormatValue.Center)]
    public int MappedInformation_Date_Evaluation
    {
        get;
        set;
    }
}
