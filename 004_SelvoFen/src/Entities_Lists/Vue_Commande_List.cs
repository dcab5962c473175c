/*
 * Generic order row: Commande plus the currency, depot, direct-depot, carrier and sample-depot
 * members that the client and supplier order rows also declare under Base.IVue_Commande_List.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant la liste des commandes avec des colonnes personnalisées.
/// </summary>
public class Vue_Commande_List : Commande, Base.IVue_Commande_List
{
    public string MappedInformation_Devise
    {
        get;
        set;
    }

    public string MappedInformation_Depot
    {
        get;
        set;
    }

    /// <summary>
    /// Both depot flags are nullable bools, so null stays distinct from false.
    /// </summary>
    public bool? MappedInformation_Depot_Direct
    {
        get;
        set;
    }

    public string MappedInformation_Transporteur
    {
        get;
        set;
    }

    public bool? MappedInformation_Depot_Echantillon
    {
        get;
        set;
    }
}
