/*
 * Flat row shape for client credit-note lists. It inherits every field of Avoir_Client and adds
 * display text, hidden row data and a total, all as plain auto-properties with no logic, so each
 * value is whatever fills the row. It implements Base.IVue_Avoir_List. The supplier and generic
 * credit-note rows also implement it, and like this row they declare Paye_String, the currency,
 * category and sub-category labels, and Background_Color.
 */
using SelvoFen.Entities;
namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de Vue_Avoir_Client avec les colonnes personnalisées.
/// </summary>
public class Vue_Avoir_Client_List : Avoir_Client, Base.IVue_Avoir_List
{
    [Title(ResourceKeys.Accepté)]
    public string Accepte_String
    {
        get;
        set;
    }

    [Title(ResourceKeys.Payé)]
    public string Paye_String
    {
        get;
        set;
    }

    [Title(ResourceKeys.Devise)]
    public string MappedInformation_Devise
    {
        get;
        set;
    }

    [Title(ResourceKeys.Criticité)]
    public string Criticite_String
    {
        get;
        set;
    }

    [Title(ResourceKeys.Catégorie_Avoir)]
    public string MappedInformation_Categorie_Avoir
    {
        get;
        set;
    }

    [Title(ResourceKeys.Sous_Catégorie_Avoir)]
    public string MappedInformation_Sous_Categorie_Avoir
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

    /// <summary>
    /// Nullable, so a row with no value keeps null rather than reading as zero.
    /// </summary>
    [Hide(true)]
    public double? Quantite_Restante_Details
    {
        get;
        set;
    }

    [Title(ResourceKeys.Client)]
    public string MappedInformation_Client
    {
        get;
        set;
    }

    [Hide(true)]
    public bool Contient_Retour
    {
        get;
        set;
    }

    /// <summary>
    /// Non-nullable double: a row that is never set holds 0, so it adds nothing under
    /// Footer(FooterType.Sum) instead of holding null.
    /// </summary>
    [Title("Reste à réceptionner")]
    [AlignmentFormat(AlignmentFormatValue.Right)]
    [StringFormat(StringFormatStandard.NonEntier)]
    [Footer(FooterType.Sum)]
    public double Reste_A_Receptionner
    {
        get;
        set;
    }

    [Title("Ordre de Transport")]
    public string MappedInformation_Ordre_Transport
    {
        get;
        set;
    }
}
