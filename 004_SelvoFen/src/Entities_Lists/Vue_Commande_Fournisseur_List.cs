/*
 * Supplier order list row: Commande_Fournisseur plus labels for staff, currency, transport, depot,
 * direct client, supplier, addresses, carrier and container, margins and pallet data. Only Couleur
 * holds logic. On each get it reads Background_Color and maps a fixed set of colour names to a
 * state label under the heading Etat, so setting Background_Color is what drives that column.
 */
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists;

/// <summary>
/// Classe représentant une liste de Vue_Commande_Fournisseur avec les colonnes personnalisées.
/// </summary>
public class Vue_Commande_Fournisseur_List : Commande_Fournisseur, Base.IVue_Commande_List
{
    [Title(ResourceKeys.Salarié_Saisie)]
    public string MappedInformation_Salarie_Saisie { get; set; }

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

    [Title(ResourceKeys.Dépôt_Direct)]
    public bool? MappedInformation_Depot_Direct { get; set; }

    [Hide(true)]
    public bool? MappedInformation_Depot_Echantillon
    {
        get;
        set;
    }

    [Title(ResourceKeys.Client_Direct)]
    public string MappedInformation_Client_Direct { get; set; }

    [Title(ResourceKeys.Facturée)]
    public bool MappedInformation_Facturee
    {
        get;
        set;
    }

    [Title(ResourceKeys.Fournisseur)]
    public string MappedInformation_Fournisseur { get; set; }

    [Title("Adresse Chargement")]
    public string MappedInformation_Adresse_Chargement { get; set; }

    [Title("Adresse Livraison")]
    public string MappedInformation_Adresse_Livraison { get; set; }

    /// <summary>
    /// Non-nullable, so an unset row counts as 0 under Footer(FooterType.Sum).
    /// </summary>
    [Title(ResourceKeys.Reste_A_Receptionner)]
    [AlignmentFormat(AlignmentFormatValue.Right)]
    [StringFormat(StringFormatStandard.NonEntier)]
    [Footer(FooterType.Sum)]
    public double Reste_A_Receptionner { get; set; }

    [Title(ResourceKeys.Transporteur)]
    public string MappedInformation_Transporteur { get; set; }

    /// <summary>
    /// Unlike the same amount on the client row, this one declares no alignment, format or footer
    /// attribute.
    /// </summary>
    [Title(ResourceKeys.Montant_OT)]
    public double? MappedInformation_Montant_OT { get; set; }

    [Title("Maritime")]
    public bool MappedInformation_Martime
    {
        get;
        set;
    }

    /// <summary>
    /// Input to Couleur below; Code_Couleur is a separate field and does not feed it.
    /// </summary>
    [Title("Couleur")]
    public string Background_Color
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

    [Title("Conteneur")]
    public string MappedInformation_Container
    {
        get;
        set;
    }

    /// <summary>
    /// Both margins are nullable, so a row without a margin value holds null rather than 0.
    /// </summary>
    [Title("Marge Commerciale Brute")]
    [AlignmentFormat(AlignmentFormatValue.Right)]
    [StringFormat(StringFormatStandard.NonEntier)]
    [Footer(FooterType.Sum)]
    public double? MappedInformation_Marge_Commerciale_Brut { get; set; }

    [Title("Marge Commerciale")]
    [AlignmentFormat(AlignmentFormatValue.Right)]
    [StringFormat(StringFormatStandard.NonEntier)]
    [Footer(FooterType.Sum)]
    public double? MappedInformation_Marge_Commerciale { get; set; }

	[Title("Echange Pal EU Obligatoire")]
    public bool MappedInformation_Echange_Palette_Ogligatoire
    {
        get;
        set;
    }
    /// <summary>
    /// A string, so this pallet count is held as text and carries no footer attribute.
    /// </summary>
    [Title("NB PAL")]
    public string MappedInformation_Nb_Palette_Bourse_Fret { get; set; }

    [Title("Etat")]
    public string Couleur
    {
        // Recomputed on every read, with no setter. The match is exact and case-sensitive: "Aqua"
        // gives "Flottante" and "HotPink" gives "Facturée", while "aqua", any unlisted name or
        // null falls to default and gives string.Empty.
        get
        {
			switch(this.Background_Color)
			{
                case "LightGray":
					return "Flottante Non Embarquée";

				case "Aqua":
					return "Flottante";

                case "LightGreen":
					return "Receptionnée";

                case "HotPink":
					return "Facturée";

                case "Peru":
					return "Litige Facture";

                default:
					return string.Empty;
			}
        }
    }
}
