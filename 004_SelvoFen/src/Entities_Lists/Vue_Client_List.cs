/*
 * Client list row that extends Client with labels for status, payment terms, company state,
 * groups, staff, sector, VAT rate and client type, plus hidden flags and visit counters. It
 * implements Base.IVue_Entreprise_List. Every member is an auto-property with no logic, so the
 * values come from whatever fills the row.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de Vue_Client avec les colonnes personnalisées.
/// </summary>
public class Vue_Client_List : Client, Base.IVue_Entreprise_List
{
    [Title(ResourceKeys.Statut)]
    public string MappedInformation_Statut
    {
        get;
        set;
    }

    [Title(ResourceKeys.Mode_Règlement)]
    public string MappedInformation_Mode_Reglement
    {
        get;
        set;
    }

    [Title(ResourceKeys.Délai_Règlement)]
    public string MappedInformation_Delai_Reglement
    {
        get;
        set;
    }

    [Title(ResourceKeys.État_Entreprise)]
    public string MappedInformation_Etat_Entreprise
    {
        get;
        set;
    }

    [Title(ResourceKeys.Groupes)]
    public string MappedInformation_Groupes
    {
        get;
        set;
    }

    [Hide(true)]
    public string MappedInformation_Code_Entreprise
    {
        get;
        set;
    }
    [Title("Représentant")]
    public string MappedInformation_Salarie_Representant
    {
        get;
        set;
    }

    [Title("ADV")]
    public string MappedInformation_Salarie_ADV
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

    [Title(ResourceKeys.Taux_TVA)]
    public string MappedInformation_Taux_TVA
    {
        get;
        set;
    }

    [Title("Type Client")]
    public string MappedInformation_Type_Client
    {
        get;
        set;
    }

    /// <summary>
    /// Hidden flag set independently of Background_Color below; nothing here derives the colour
    /// from it.
    /// </summary>
    [Hide(true)]
    public bool MappedInformation_A_Surveiller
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
    /// Four separate sector flags. Nothing in this class keeps them mutually exclusive, so a row
    /// can have several of them set, or none.
    /// </summary>
    [Hide(true)]
    public bool MappedInformation_Secteur_IsRHD
    {
        get;
        set;
    }

    [Hide(true)]
    public bool MappedInformation_Secteur_IsIndustrie
    {
        get;
        set;
    }

    [Hide(true)]
    public bool MappedInformation_Secteur_IsTransport
    {
        get;
        set;
    }

    [Hide(true)]
    public bool MappedInformation_Secteur_IsFournisseur
    {
        get;
        set;
    }

    /// <summary>
    /// Plain ints that default to 0; the remaining count is stored as given, not computed here from
    /// the total.
    /// </summary>
    [Title("Nb Visites à Faire")]
    public int MappedInformation_Nb_Visite_To_Do
    {
        get;
        set;
    }

    [Title("Nb Visites Restantes")]
    public int MappedInformation_Nb_Visite_To_Do_Restant
    {
        get;
        set;
    }
}
