/*
 * Client order list row: Commande_Client plus staff, payer, currency, transport, depot, carrier,
 * address and pallet data, colour fields and freight terms. It implements Base.IVue_Commande_List,
 * as do the supplier and generic order rows. All three declare the currency, depot, direct-depot,
 * sample-depot and carrier members. Every member here is an auto-property, so no value is computed
 * in this class.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de Vue_Commande_Client avec les colonnes personnalisées.
/// </summary>
public class Vue_Commande_Client_List : Commande_Client, Base.IVue_Commande_List
{
    [Title(ResourceKeys.Salarié_Saisie)]
    public string MappedInformation_Salarie_Saisie { get; set; }

    public string MappedInformation_Compte_Payeur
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

    [Title(ResourceKeys.Ordre_Transport)]
    public string MappedInformation_Ordre_Transport
    {
        get;
        set;
    }

    [Title(ResourceKeys.Dépôt)]
    public string MappedInformation_Depot { get; set; }

    /// <summary>
    /// Nullable bool, so null, true and false are three distinct states for this flag.
    /// </summary>
    [Hide(true)]
    public bool? MappedInformation_Depot_Echantillon
    {
        get;
        set;
    }

    [Title(ResourceKeys.Dépôt_Direct)]
    public bool? MappedInformation_Depot_Direct { get; set; }

    [Title(ResourceKeys.Client)]
    public string MappedInformation_Client { get; set; }

    [Title(ResourceKeys.Salarié_Représentant)]
    public string MappedInformation_Salarie_Representant { get; set; }

    /// <summary>
    /// Non-nullable, so an unset row counts as 0 under Footer(FooterType.Sum). It uses the Entier
    /// format, where the supplier row's Reste_A_Receptionner uses NonEntier.
    /// </summary>
    [Title(ResourceKeys.Reste_A_Preparer)]
    [AlignmentFormat(AlignmentFormatValue.Right)]
    [StringFormat(StringFormatStandard.Entier)]
    [Footer(FooterType.Sum)]
    public double Reste_A_Preparer { get; set; }

    /// <summary>
    /// One of three colour fields on this row, with Code_Couleur and Background_Color; they are
    /// independent properties and nothing here keeps them in step.
    /// </summary>
    [Title(ResourceKeys.Couleur)]
    public string MappedInformation_Backgroundcolor
    {
        get;
        set;
    }

    [Hide(true)]
    public string Code_Couleur
    {
        get;
        set;
    }

    [Title(ResourceKeys.Transporteur)]
    public string MappedInformation_Transporteur { get; set; }

    /// <summary>
    /// Nullable, unlike Reste_A_Preparer, so a row without a transport order amount holds null
    /// instead of 0.
    /// </summary>
    [Title(ResourceKeys.Montant_OT)]
    [AlignmentFormat(AlignmentFormatValue.Right)]
    [StringFormat(StringFormatStandard.NonEntierShort)]
    [Footer(FooterType.Sum)]
    public double? MappedInformation_Montant_OT { get; set; }


    [Title(ResourceKeys.Background_Color)]
    public string Background_Color
    {
        get;
        set;
    }

    [Title(ResourceKeys.Facturée)]
    public bool MappedInformation_Facturee
    {
        get;
        set;
    }

    [Title(ResourceKeys.Adresse_Livraison)]
    public string MappedInformation_Adresse_Livraison { get; set; }

    public bool Envoye_EDI_BL
    {
        get;
        set;
    }

    [Title("Produits Centraliaa")]
    public bool MappedInformation_Centraliaa
    {
        get;
        set;
    }

    /// <summary>
    /// The headings do not follow the names: this property, which has no suffix, carries the "Sans
    /// Rupture" heading, and the _With_Rupture one carries "Commandé".
    /// </summary>
    [Title("Franco Calculé Sans Rupture")]
    [AlignmentFormat(AlignmentFormatValue.Right)]
    [StringFormat(StringFormatStandard.NonEntierShort)]
    public double? MappedInformation_Nb_Palette_Calcule
    {
        get;
        set;
    }

    [Title("Franco Calculé Commandé")]
    [AlignmentFormat(AlignmentFormatValue.Right)]
    [StringFormat(StringFormatStandard.NonEntierShort)]
    public double? MappedInformation_Nb_Palette_Calcule_With_Rupture
    {
        get;
        set;
    }

    /// <summary>
    /// Freight terms of the order (a supplier order made from it takes them), and whether it is an
    /// internal order (a donation, of the type Commande_Interne_Type).
    /// </summary>
    public bool? Prise_En_Charge_Frais_Port { get; set; }
    public bool? Port_Paye { get; set; }
    public bool Commande_Interne { get; set; }
    /// <summary>
    /// Set independently of Commande_Interne. Nothing here requires a type when that flag is true,
    /// or clears the type when it is false.
    /// </summary>
    public int? Commande_Interne_Type { get; set; }
}
