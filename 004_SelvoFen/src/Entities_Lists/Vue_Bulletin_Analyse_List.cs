/*
 * Analysis-report row that adds to Bulletin_Analyse the text labels of its supplier, client, both
 * orders, article and lot, plus a delivery date; each is a plain auto-property filled in
 * elsewhere.
 */
using System;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de Vue_Bulletin_Analyse avec les colonnes personnalisées.
/// </summary>
public class Vue_Bulletin_Analyse_List : Bulletin_Analyse
{
    /// <summary>
    /// Supplier and client sides are separate fields, so either may stay null on a row that only
    /// has the other.
    /// </summary>
    [Title(ResourceKeys.Fournisseur)]
    public string MappedInformation_Fournisseur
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

    [Title(ResourceKeys.Commande_Client)]
    public string MappedInformation_Commande_Client
    {
        get;
        set;
    }

    [Title(ResourceKeys.Commande_Fournisseur)]
    public string MappedInformation_Commande_Fournisseur
    {
        get;
        set;
    }

    [Title(ResourceKeys.Article)]
    public string MappedInformation_Article
    {
        get;
        set;
    }

    [Title(ResourceKeys.Lot)]
    public string MappedInformation_Lot
    {
        get;
        set;
    }

    /// <summary>
    /// Nullable, so a report with no delivery date keeps null; it is formatted with
    /// StringFormatStandard.DateSansHeure.
    /// </summary>
    [Title(ResourceKeys.Date_Livraison)]
    [StringFormat(StringFormatStandard.DateSansHeure)]
    public DateTime? MappedInformation_Date_Livraison
    {
        get;
        set;
    }
}
