/*
 * Extends the generic store for the "Lots" resource with reads of one lot's related records
 * (analysis bulletins, palettes, details, supplier shipment and preparation contents) and with
 * lookups keyed by ids. Item-based methods build ApiItemName + "/" + Identifiant + "/" + suffix
 * and call the AndItemNotNull helpers with the item. Id-based methods append the ids as path
 * segments and call GetListOnlyIfConnected or GetItemOnlyIfConnected. Single-value lookups are
 * typed by their return type, such as Boolean or DateTime?.
 */
#nullable disable

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{

public partial class LotDataStoreCloud : BaseDataStoreCloud<Lot, Vue_Lot_List>
{
    public LotDataStoreCloud() : base("Lots", x => x.Identifiant)
    {
    }

    /// <summary>
    /// Takes no argument, so the route is fixed.
    /// </summary>
    public async Task<IEnumerable<Vue_Lot_List>> GetViewItemsNonSoldesAsync()

    => await GetListOnlyIfConnected<Vue_Lot_List>(ApiItemName + "/GetViewItemsNonSoldes");

    public async Task<IEnumerable<Vue_Bulletin_Analyse_List>> GetBulletin_AnalysesAsync(Lot item)

    => await GetListOnlyIfConnectedAndItemNotNull<Vue_Bulletin_Analyse_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Bulletin_Analyses", item);

    public async Task<IEnumerable<Vue_Palette_List>> GetPalettesAsync(Lot item)

    => await GetListOnlyIfConnectedAndItemNotNull<Vue_Palette_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Palettes", item);


    public async Task<IEnumerable<Vue_Detail_Lot_List>> GetDetail_LotsAsync(Lot item)

    => await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Lot_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Detail_Lots", item);

    /// <summary>
    /// Takes an Article, not a Lot, yet nests its Identifiant under this store's route, giving
    /// ApiItemName + "/{articleId}/Articles".
    /// </summary>
    public async Task<IEnumerable<Vue_Article_List>> GetArticlesAsync(Article item)

    => await GetListOnlyIfConnectedAndItemNotNull<Vue_Article_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Articles", item);


    /// <summary>
    /// A null or empty Numero becomes "0" so the route keeps its segment count; for Numero "",
    /// supplier 5 and article 9 the route reads ApiItemName +
    /// "/Numero/0/Fournisseur/5/Article/9/DLUO/" plus the formatted date. No guard item is passed,
    /// only the connection check.
    /// </summary>
    public async Task<Vue_Lot_List> GetItemWithNumeroAsync(string Numero, long fourniseurId, long articleId, DateTime dluo)

    => await GetItemOnlyIfConnected<Vue_Lot_List>(ApiItemName + "/Numero/" + (string.IsNullOrEmpty(Numero) ? "0" : Numero) + "/Fournisseur/" + fourniseurId + "/Article/" + articleId + "/DLUO/" + DateTimeConverter.ConvertForUrlWithoutTime(dluo));

    /// <summary>
    /// qte is concatenated using invariant culture formatting. For example, 1.5 always renders as
    /// "1.5".
    /// </summary>
    public async Task<Vue_Palette_List> GetPaletteWithSpaceAsync(Lot item, double qte)

    => await GetItemOnlyIfConnectedAndItemNotNull<Vue_Palette_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Palette/" + qte.ToString(CultureInfo.InvariantCulture), item);


    public async Task<IEnumerable<Vue_Expedition_Fournisseur_Contenu_List>> GetExpedition_Fournisseur_ContenusAsync(Lot item)

    => await GetListOnlyIfConnectedAndItemNotNull<Vue_Expedition_Fournisseur_Contenu_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Expedition_Fournisseur_Contenus", item);

    public async Task<IEnumerable<Vue_Preparation_Contenu_List>> GetPreparation_ContenusAsync(Lot item)

    => await GetListOnlyIfConnectedAndItemNotNull<Vue_Preparation_Contenu_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Preparation_Contenus", item);



    /// <summary>
    /// Both ids go into the route in the order lot then commande_fournisseur, and the answer is one
    /// Boolean.
    /// </summary>
    public async Task<Boolean> WarningBlocageAsync(long lot, long commande_fournisseur)

    => await GetItemOnlyIfConnected<Boolean>(ApiItemName + "/WarningBlocage/" + lot + "/" + commande_fournisseur);


    public async Task<IEnumerable<Vue_Lot_List>> GetLotsBloqueAsync(long article)

    => await GetListOnlyIfConnected<Vue_Lot_List>(ApiItemName + "/GetLotsBloque/" + article);


    /// <summary>
    /// The nullable return type lets the answer carry no date at all.
    /// </summary>
    public async Task<DateTime?> GetPremiereDLUODispoAsync(long article)

    => await GetItemOnlyIfConnected<DateTime?>(ApiItemName + "/GetPremiereDLUODispo/" + article);

    /// <summary>
    /// The route carries only the detail id, and the result is a list of lots.
    /// </summary>
    public async Task<IEnumerable<Vue_Lot_List>> GetLotWithDetail_Commande_ClientAsync(long detail)

    => await GetListOnlyIfConnected<Vue_Lot_List>(ApiItemName + "/GetLotWithDetail_Commande_Client/" + detail);

} // class

} // namespace
