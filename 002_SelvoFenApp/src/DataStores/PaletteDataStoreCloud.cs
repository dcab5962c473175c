/*
 * Builds route strings that start with ApiItemName and cover palette lookups, stock and movement
 * reports, traceability searches, label printing and SSCC checks. Each route is passed, together
 * with this store, to one of the inherited helpers GetListOnlyIfConnected, GetItemOnlyIfConnected
 * or GetItemOnlyIfConnectedAndItemNotNull. Optional inputs are normalised so that every route
 * segment is filled. Null dates become 1 January 1950, blank traceability strings become "EMPTY",
 * and boolean flags become fixed words such as "solde"/"nonsolde" or "momOnly"/"all". Apart from
 * ApiItemName, the methods read no fields, so they can be called in any order. Each one returns
 * the nullable list or item that its helper yields.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public partial class PaletteDataStoreCloud : BaseDataStoreCloud<Entities.Palette, Entities_Lists.Vue_Palette_List, Entities_Lists_Light.Vue_Palette_List_Light>
    {
        /// <summary>
        /// Gives the base class the name "Palettes" and a selector that returns each palette's
        /// Identifiant.
        /// </summary>
        public PaletteDataStoreCloud() : base("Palettes", p => p.Identifiant)
        {

        }

        /// <summary>
        /// The route is /Vue_Stock_Direct_A_Date/{start}/{end}. Each null bound is sent as 1
        /// January 1950, so both date segments are always present. Each date is formatted by
        /// Helpers.DateTimeConverter.ConvertForUrlWithoutTime.
        /// </summary>
        public async Task<IEnumerable<Entities_Views.Vue_Stock_Direct_A_Date>?> GetVue_Stock_Direct_A_DateAsync(DateTime? Date_Debut, DateTime? Date_Fin)
        {
            return await GetListOnlyIfConnected<Entities_Views.Vue_Stock_Direct_A_Date>(ApiItemName + "/Vue_Stock_Direct_A_Date/" + Helpers.DateTimeConverter.ConvertForUrlWithoutTime((Date_Debut ?? new DateTime(1950, 1, 1))) + "/" + Helpers.DateTimeConverter.ConvertForUrlWithoutTime((Date_Fin ?? new DateTime(1950, 1, 1))), this);
        }
        /// <summary>
        /// Takes a single date segment. A null date is replaced by 1 January 1950 before it is
        /// formatted.
        /// </summary>
        public async Task<IEnumerable<Entities_Views.Vue_Stock_Palette_A_Date>?> GetVue_Stock_Palette_A_DateAsync(DateTime? Date)
        {
            return await GetListOnlyIfConnected<Entities_Views.Vue_Stock_Palette_A_Date>(ApiItemName + "/Vue_Stock_Palette_A_Date/" + Helpers.DateTimeConverter.ConvertForUrlWithoutTime((Date ?? new DateTime(1950, 1, 1))), this);
        }
        /// <summary>
        /// The segment order is start date, end date, then the depot id as a plain number. For
        /// example, depot 4 with both dates null gives two 1950 segments followed by /4.
        /// </summary>
        public async Task<IEnumerable<Entities_Views.MouvementsBetweenDates_Offline>?> GetMouvementsBetweenDates_OfflineAsync(DateTime? Date_Debut, DateTime? Date_Fin, long iddepot)
        {
            return await GetListOnlyIfConnected<Entities_Views.MouvementsBetweenDates_Offline>(ApiItemName + "/MouvementsBetweenDates_Offline/" + Helpers.DateTimeConverter.ConvertForUrlWithoutTime((Date_Debut ?? new DateTime(1950, 1, 1))) + "/" + Helpers.DateTimeConverter.ConvertForUrlWithoutTime((Date_Fin ?? new DateTime(1950, 1, 1))) + "/" + iddepot.ToString(), this);
        }
        /// <summary>
        /// This is the longest date route. Its segments are start, end, depot id and then
        /// Date_Solde, and each of the three dates falls back to 1 January 1950 when null. Swapping
        /// the parameters changes the meaning of each position in the route.
        /// </summary>
        public async Task<IEnumerable<Entities_Views.MouvementsBetweenDates_Offline_Valo>?> GetMouvementsBetweenDates_OfflineValoAsync(DateTime? Date_Debut, DateTime? Date_Fin, long iddepot, DateTime? Date_Solde)
        {
            return await GetListOnlyIfConnected<Entities_Views.MouvementsBetweenDates_Offline_Valo>(ApiItemName + "/MouvementsBetweenDates_Offline_Valo/" + Helpers.DateTimeConverter.ConvertForUrlWithoutTime((Date_Debut ?? new DateTime(1950, 1, 1))) + "/" + Helpers.DateTimeConverter.ConvertForUrlWithoutTime((Date_Fin ?? new DateTime(1950, 1, 1))) + "/" + iddepot.ToString() + "/" + Helpers.DateTimeConverter.ConvertForUrlWithoutTime((Date_Solde ?? new DateTime(1950, 1, 1))), this);
        }
        /// <summary>
        /// Returns the same row type as GetMouvementsBetweenDates_OfflineValoAsync. It uses the
        /// Non_Solde route and sends no Date_Solde segment.
        /// </summary>
        public async Task<IEnumerable<Entities_Views.MouvementsBetweenDates_Offline_Valo>?> GetMouvementsBetweenDates_OfflineValoNon_SoldeAsync(DateTime? Date_Debut, DateTime? Date_Fin, long iddepot)
        {
            return await GetListOnlyIfConnected<Entities_Views.MouvementsBetweenDates_Offline_Valo>(ApiItemName + "/MouvementsBetweenDates_Offline_Valo_Non_Solde/" + Helpers.DateTimeConverter.ConvertForUrlWithoutTime((Date_Debut ?? new DateTime(1950, 1, 1))) + "/" + Helpers.DateTimeConverter.ConvertForUrlWithoutTime((Date_Fin ?? new DateTime(1950, 1, 1))) + "/" + iddepot.ToString(), this);
        }
        /// <summary>
        /// Builds a fixed thirteen-segment route: ten text filters in the order of the parameters,
        /// then the start of the delivery range, the end of the delivery range and ddm. Positions
        /// never shift because every segment is always filled.
        /// </summary>
        public async Task<IEnumerable<Entities_Views.TracabiliteWithSearch>?> GetTracabilitesAsync(string? lot, string? codearticle, string? sscc, string? commandefournisseur, string?
             avoirclient, string?
             commandeclient, string?
             factureclient, string?
             libellearticle, string?
             nomClient, string?
             nomFournisseur, DateTime? dateLivraisonDebut, DateTime? dateLivraisonFin, DateTime? ddm)
        {
            // Each text filter is trimmed. When it is null, empty or whitespace it is replaced by
            // the literal EMPTY. For example, lot " L42 " with codearticle null gives
            // .../Tracabilites/L42/EMPTY/... Null dates use 1 January 1950.
            return await GetListOnlyIfConnected<Entities_Views.TracabiliteWithSearch>(ApiItemName + "/Tracabilites/"
                 + (String.IsNullOrWhiteSpace(lot) ? "EMPTY" : lot.Trim()) + "/"
                 + (String.IsNullOrWhiteSpace(codearticle) ? "EMPTY" : codearticle.Trim()) + "/"
                 + (String.IsNullOrWhiteSpace(sscc) ? "EMPTY" : sscc.Trim()) + "/"
                 + (String.IsNullOrWhiteSpace(commandefournisseur) ? "EMPTY" : commandefournisseur.Trim()) + "/"
                 + (String.IsNullOrWhiteSpace(avoirclient) ? "EMPTY" : avoirclient.Trim()) + "/"
                 + (String.IsNullOrWhiteSpace(commandeclient) ? "EMPTY" : commandeclient.Trim()) + "/"
                 + (String.IsNullOrWhiteSpace(factureclient) ? "EMPTY" : factureclient.Trim()) + "/"
                 + (String.IsNullOrWhiteSpace(libellearticle) ? "EMPTY" : libellearticle.Trim()) + "/"
                 + (String.IsNullOrWhiteSpace(nomClient) ? "EMPTY" : nomClient.Trim()) + "/"
                 + (String.IsNullOrWhiteSpace(nomFournisseur) ? "EMPTY" : nomFournisseur.Trim()) + "/"
                 + Helpers.DateTimeConverter.ConvertForUrlWithoutTime((dateLivraisonDebut ?? new DateTime(1950, 1, 1))) + "/"
                 + Helpers.DateTimeConverter.ConvertForUrlWithoutTime((dateLivraisonFin ?? new DateTime(1950, 1, 1))) + "/"
                 + Helpers.DateTimeConverter.ConvertForUrlWithoutTime((ddm ?? new DateTime(1950, 1, 1))), this);
        }

        /// <summary>
        /// Uses the same parameters, placeholders and segment order as GetTracabilitesAsync and
        /// only changes the route name to TracabilitesRapide. A change to one method's segment
        /// layout needs the same change in the other.
        /// </summary>
        public async Task<IEnumerable<Entities_Views.TracabiliteWithSearch>?> GetTracabilitesRapideAsync(string? lot, string? codearticle, string? sscc, string? commandefournisseur, string?
             avoirclient, string?
             commandeclient, string?
             factureclient, string?
             libellearticle, string?
             nomClient, string?
             nomFournisseur, DateTime? dateLivraisonDebut, DateTime? dateLivraisonFin, DateTime? ddm)
        {
            return await GetListOnlyIfConnected<Entities_Views.TracabiliteWithSearch>(ApiItemName + "/TracabilitesRapide/"
                 + (String.IsNullOrWhiteSpace(lot) ? "EMPTY" : lot.Trim()) + "/"
                 + (String.IsNullOrWhiteSpace(codearticle) ? "EMPTY" : codearticle.Trim()) + "/"
                 + (String.IsNullOrWhiteSpace(sscc) ? "EMPTY" : sscc.Trim()) + "/"
                 + (String.IsNullOrWhiteSpace(commandefournisseur) ? "EMPTY" : commandefournisseur.Trim()) + "/"
                 + (String.IsNullOrWhiteSpace(avoirclient) ? "EMPTY" : avoirclient.Trim()) + "/"
                 + (String.IsNullOrWhiteSpace(commandeclient) ? "EMPTY" : commandeclient.Trim()) + "/"
                 + (String.IsNullOrWhiteSpace(factureclient) ? "EMPTY" : factureclient.Trim()) + "/"
                 + (String.IsNullOrWhiteSpace(libellearticle) ? "EMPTY" : libellearticle.Trim()) + "/"
                 + (String.IsNullOrWhiteSpace(nomClient) ? "EMPTY" : nomClient.Trim()) + "/"
                 + (String.IsNullOrWhiteSpace(nomFournisseur) ? "EMPTY" : nomFournisseur.Trim()) + "/"
                 + Helpers.DateTimeConverter.ConvertForUrlWithoutTime((dateLivraisonDebut ?? new DateTime(1950, 1, 1))) + "/"
                 + Helpers.DateTimeConverter.ConvertForUrlWithoutTime((dateLivraisonFin ?? new DateTime(1950, 1, 1))) + "/"
                 + Helpers.DateTimeConverter.ConvertForUrlWithoutTime((ddm ?? new DateTime(1950, 1, 1))), this);
        }

        /// <summary>
        /// Uses a fixed route with no parameters and returns full Vue_Palette_List rows.
        /// </summary>
        public async Task<IEnumerable<Entities_Lists.Vue_Palette_List>?> GetViewItemsNonSoldeesAsync()
        {
            return await GetListOnlyIfConnected<Entities_Lists.Vue_Palette_List>(ApiItemName + "/GetViewItemsNonSoldees", this);
        }

        public async Task<IEnumerable<Entities_Lists.Vue_Palette_List>?> GetViewItemsNonSoldeesEtSansPaletteItemsAsync()
        {
            return await GetListOnlyIfConnected<Entities_Lists.Vue_Palette_List>(ApiItemName + "/GetViewItemsNonSoldeesEtSansPaletteItems", this);
        }

        /// <summary>
        /// Each flag is turned into one of two words. For example, (12, true, false) builds
        /// .../GetViewItemsOfDepotAndSoldeOrNot/12/solde/all, and (12, false, true) ends in
        /// /12/nonsolde/momOnly.
        /// </summary>
        public async Task<IEnumerable<Entities_Lists.Vue_Palette_List>?> GetViewItemsOfDepotAndSoldeOrNotAsync(long idDepot, bool solde, bool momOnly)
        {
            return await GetListOnlyIfConnected<Entities_Lists.Vue_Palette_List>(ApiItemName + "/GetViewItemsOfDepotAndSoldeOrNot/" + idDepot.ToString() + "/" + (solde ? "solde" : "nonsolde") + "/" + (momOnly ? "momOnly" : "all"), this);
        }

        /// <summary>
        /// Uses the same depot and flag segments as GetViewItemsOfDepotAndSoldeOrNotAsync but
        /// returns the lighter stock row type.
        /// </summary>
        public async Task<IEnumerable<Entities_Lists_Light.Vue_Palette_List_Light_Stock>?> GetViewLightStockItemsOfDepotAndSoldeOrNotAsync(long idDepot, bool solde, bool momOnly)
        {
            return await GetListOnlyIfConnected<Entities_Lists_Light.Vue_Palette_List_Light_Stock>(ApiItemName + "/GetViewLightStockItemsOfDepotAndSoldeOrNot/" + idDepot.ToString() + "/" + (solde ? "solde" : "nonsolde") + "/" + (momOnly ? "momOnly" : "all"), this);
        }

        /// <summary>
        /// Appends the article id after the two flag words. For example, (3, false, false, 77)
        /// builds .../3/nonsolde/all/77.
        /// </summary>
        public async Task<IEnumerable<Entities_Lists_Light.Vue_Palette_List_Light>?> GetViewLightStockItemsOfDepotAndSoldeOrNotAndArticleAsync(long idDepot, bool solde, bool momOnly, long article)
        {
            return await GetListOnlyIfConnected<Entities_Lists_Light.Vue_Palette_List_Light>(ApiItemName + "/GetViewLightStockItemsOfDepotAndSoldeOrNotAndArticle/" + idDepot.ToString() + "/" + (solde ? "solde" : "nonsolde") + "/" + (momOnly ? "momOnly" : "all") + "/" + article.ToString(), this);
        }

        /// <summary>
        /// Has no depot segment, so the route starts directly with the solde word, then the momOnly
        /// word, then the article id.
        /// </summary>
        public async Task<IEnumerable<Entities_Lists_Light.Vue_Palette_List_Light>?> GetViewLightStockItemsOfAllDepotAndSoldeOrNotAndArticleAsync(bool solde, bool momOnly, long article)
        {
            return await GetListOnlyIfConnected<Entities_Lists_Light.Vue_Palette_List_Light>(ApiItemName + "/GetViewLightStockItemsOfAllDepotAndSoldeOrNotAndArticle/" + (solde ? "solde" : "nonsolde") + "/" + (momOnly ? "momOnly" : "all") + "/" + article.ToString(), this);
        }

        /// <summary>
        /// A null item still builds a route, with id 0 (.../0/Article). The item itself is also
        /// passed to the helper as its item argument.
        /// </summary>
        public async Task<Entities.Article?> GetArticleAsync(Entities.Palette item)
        {
            return await GetItemOnlyIfConnectedAndItemNotNull<Entities_Lists.Vue_Article_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Article", item, this);
        }

        /// <summary>
        /// Forwards item?.Identifiant, so a null palette reaches the other overload as a null id.
        /// </summary>
        public async Task<bool> PrintAsync(Entities.Palette item, long userId)
        {
            return await PrintAsync(item?.Identifiant, userId);
        }

        /// <summary>
        /// GetValueOrDefault writes a null id as 0 in the route, while the nullable paletteId
        /// itself goes to the helper. For example, (57, 3) builds .../57/PrintEtiquette/3.
        /// </summary>
        public async Task<bool> PrintAsync(long? paletteId, long userId)
        {
            return await GetItemOnlyIfConnectedAndItemNotNull<bool>(ApiItemName + "/" + paletteId.GetValueOrDefault().ToString() + "/PrintEtiquette/" + userId.ToString(), paletteId, this);
        }

        /// <summary>
        /// Follows the same id and user pattern as PrintAsync but targets PrintEtiquetteColis.
        /// </summary>
        public async Task<bool> PrintColisAsync(long? paletteId, long userId)
        {
            return await GetItemOnlyIfConnectedAndItemNotNull<bool>(ApiItemName + "/" + paletteId.GetValueOrDefault().ToString() + "/PrintEtiquetteColis/" + userId.ToString(), paletteId, this);
        }

        /// <summary>
        /// A blank sscc is sent as the lowercase word "empty", not the EMPTY used by the
        /// traceability routes. Any other value is appended untrimmed. The original sscc is passed
        /// to the helper.
        /// </summary>
        public async Task<bool> TestSSCCDisponibleAsync(string? sscc)
        {
            return await GetItemOnlyIfConnectedAndItemNotNull<bool>(ApiItemName + "/TestSSCCDisponible/" + (String.IsNullOrWhiteSpace(sscc) ? "empty" : sscc), sscc, this);
        }
        /// <summary>
        /// Numero is appended exactly as given, with no trimming and no placeholder.
        /// </summary>
        public async Task<Entities_Lists_Light.Vue_Palette_List_Light?> GetPaletteWithNumero(string Numero)
        {
            return await GetItemOnlyIfConnected<Entities_Lists_Light.Vue_Palette_List_Light>(ApiItemName + "/GetWithNumero/" + Numero, this);
        }
        /// <summary>
        /// The route places the SSCC text first and the depot id second.
        /// </summary>
        public async Task<Entities_Lists.Vue_Palette_List?> GetPaletteFullWithSSCC(string Numero, long depot)
        {
            return await GetItemOnlyIfConnected<Entities_Lists.Vue_Palette_List>(ApiItemName + "/GetFullWithSSCC/" + Numero + "/" + depot.ToString(), this);
        }
        /// <summary>
        /// The depot id comes first. Full_Adresse is then appended as given.
        /// </summary>
        public async Task<Entities_Lists.Vue_Palette_List?> Adresse_DepotWithFull_AdresseAsync(long idDepot, string Full_Adresse)
        {
            return await GetItemOnlyIfConnected<Entities_Lists.Vue_Palette_List>(ApiItemName + "/GetWithDepotAndFullAdresse/" + idDepot.ToString() + "/" + Full_Adresse, this);
        }
        /// <summary>
        /// Looks up a single light palette row by the address identifier.
        /// </summary>
        public async Task<Entities_Lists_Light.Vue_Palette_List_Light?> GetFirstPaletteWithAdresse_DepotAsync(long Adresse_DepotIdentifier)
        {
            return await GetItemOnlyIfConnected<Entities_Lists_Light.Vue_Palette_List_Light>(ApiItemName + "/GetFirstWithAdresse_Depot/" + Adresse_DepotIdentifier.ToString(), this);
        }
        /// <summary>
        /// Looks up a single light palette row by idmapalette.
        /// </summary>
        public async Task<Entities_Lists_Light.Vue_Palette_List_Light?> GetFirstPaletteEchangeableAsync(long idmapalette)
        {
            return await GetItemOnlyIfConnected<Entities_Lists_Light.Vue_Palette_List_Light>(ApiItemName + "/GetFirstPaletteEchangeable/" + idmapalette.ToString(), this);
        }
        /// <summary>
        /// Returns full palette rows for one avoir_contenu_client id.
        /// </summary>
        public async Task<IEnumerable<Entities_Lists.Vue_Palette_List>?> GetPalettesWithAvoir_Contenu_ClientAsync(long avoir_contenu_client)
        {
            return await GetListOnlyIfConnected<Entities_Lists.Vue_Palette_List>(ApiItemName + "/GetItemsOfAvoir_Contenu_Client/" + avoir_contenu_client.ToString(), this);
        }
        /// <summary>
        /// patternToSearch is appended untouched, so the caller controls its exact form.
        /// </summary>
        public async Task<IEnumerable<Entities_Lists_Light.Vue_Palette_List_Light>?> GetPalettesForMouvementAsync(string patternToSearch)
        {
            return await GetListOnlyIfConnected<Entities_Lists_Light.Vue_Palette_List_Light>(ApiItemName + "/GetForMouvement/" + patternToSearch, this);
        }
        /// <summary>
        /// Uses the same pattern handling as GetPalettesForMouvementAsync, with a different route
        /// segment.
        /// </summary>
        public async Task<IEnumerable<Entities_Lists_Light.Vue_Palette_List_Light>?> GetPalettesForMouvementEchantillothequeAsync(string patternToSearch)
        {
            return await GetListOnlyIfConnected<Entities_Lists_Light.Vue_Palette_List_Light>(ApiItemName + "/GetForMouvementEchantilloteque/" + patternToSearch, this);
        }
        /// <summary>
        /// Takes a depot id instead of a search pattern and uses the GetAllForMouvement route.
        /// </summary>
        public async Task<IEnumerable<Entities_Lists_Light.Vue_Palette_List_Light>?> GetPalettesForMouvementOfDepotAsync(long idDepot)
        {
            return await GetListOnlyIfConnected<Entities_Lists_Light.Vue_Palette_List_Light>(ApiItemName + "/GetAllForMouvement/" + idDepot.ToString(), this);
        }
        /// <summary>
        /// withBloque defaults to false, so (8) builds .../GetForPreparation/8/withoutBloque.
        /// </summary>
        public async Task<IEnumerable<Entities_Lists_Light.Vue_Palette_List_Light>?> GetPalettesForPreparationAsync(long articleIdentifier, bool withBloque = false)
        {
            return await GetListOnlyIfConnected<Entities_Lists_Light.Vue_Palette_List_Light>(ApiItemName + "/GetForPreparation/" + articleIdentifier.ToString() + "/" + (withBloque ? "withBloque" : "withoutBloque"), this);
        }
        /// <summary>
        /// dluomini is not nullable, so no 1950 fallback applies. The segments are the article id,
        /// the formatted date and then the withBloque word.
        /// </summary>
        public async Task<IEnumerable<Entities_Lists_Light.Vue_Palette_List_Light>?> GetPalettesForPreparationAndDLUOMiniAsync(long articleIdentifier, DateTime dluomini, bool withBloque = false)
        {
            return await GetListOnlyIfConnected<Entities_Lists_Light.Vue_Palette_List_Light>(ApiItemName + "/GetPalettesForPreparationAndDLUOMini/" + articleIdentifier.ToString() + "/" + Helpers.DateTimeConverter.ConvertForUrlWithoutTime(dluomini) + "/" + (withBloque ? "withBloque" : "withoutBloque"), this);
        }

        /// <summary>
        /// Returns a list from the NumeroSepal route. GetPaletteMaxWithNumeroSepal below returns a
        /// single item from a related route.
        /// </summary>
        public async Task<IEnumerable<Entities_Lists_Light.Vue_Palette_List_Light>?> GetPalettesWithNumeroSepal()
        {
            return await GetListOnlyIfConnected<Entities_Lists_Light.Vue_Palette_List_Light>(ApiItemName + "/GetWithNumeroSepalLight", this);
        }
        public async Task<Entities_Lists_Light.Vue_Palette_List_Light?> GetPaletteMaxWithNumeroSepal()
        {
            return await GetItemOnlyIfConnected<Entities_Lists_Light.Vue_Palette_List_Light>(ApiItemName + "/GetMaxWithNumeroSepalLight", this);
        }

        /// <summary>
        /// Here the palette id comes before the route name, not after it. A null palette is written
        /// as 0, as in .../0/Mouvement_Interne_INs.
        /// </summary>
        public async Task<IEnumerable<Entities_Lists.Vue_Mouvement_Interne_List>?> GetMouvement_Interne_INAsync(long? palette)
        {
            return await GetListOnlyIfConnected<Entities_Lists.Vue_Mouvement_Interne_List>(ApiItemName + "/" + palette.GetValueOrDefault().ToString() + "/Mouvement_Interne_INs", this);
        }

        /// <summary>
        /// Matches GetMouvement_Interne_INAsync, but uses the OUT segment.
        /// </summary>
        public async Task<IEnumerable<Entities_Lists.Vue_Mouvement_Interne_List>?> GetMouvement_Interne_OUTAsync(long? palette)
        {
            return await GetListOnlyIfConnected<Entities_Lists.Vue_Mouvement_Interne_List>(ApiItemName + "/" + palette.GetValueOrDefault().ToString() + "/Mouvement_Interne_OUTs", this);
        }

        /// <summary>
        /// Uses the id-then-name layout, with a null palette sent as 0.
        /// </summary>
        public async Task<IEnumerable<Entities_Lists.Vue_Inventaire_Contenu_List>?> GetInventaire_ContenuAsync(long? palette)
        {
            return await GetListOnlyIfConnected<Entities_Lists.Vue_Inventaire_Contenu_List>(ApiItemName + "/" + palette.GetValueOrDefault().ToString() + "/Inventaire_Contenus", this);
        }

        /// <summary>
        /// Uses the id-then-name layout, with a null palette sent as 0.
        /// </summary>
        public async Task<IEnumerable<Entities_Lists.Vue_Preparation_Contenu_List>?> GetPreparation_ContenuAsync(long? palette)
        {
            return await GetListOnlyIfConnected<Entities_Lists.Vue_Preparation_Contenu_List>(ApiItemName + "/" + palette.GetValueOrDefault().ToString() + "/Preparation_Contenus", this);
        }
        /// <summary>
        /// Puts an article id in the position where the neighbouring routes put a palette id.
        /// </summary>
        public async Task<bool> IsNewRefAsync(long article)
        {
            return await GetItemOnlyIfConnected<bool>(ApiItemName + "/" + article.ToString() + "/IsNewRef", this);
        }
        public async Task<IEnumerable<Entities_Lists_Light.Vue_Palette_List_Light_Stock>?> GetList_Light_Stock()
        {
            return await GetListOnlyIfConnected<Entities_Lists_Light.Vue_Palette_List_Light_Stock>(ApiItemName + "/GetList_Light_Stock/", this);
        }
        /// <summary>
        /// A null palette is written as 0 in the route.
        /// </summary>
        public async Task<Entities_Lists_Light.Vue_Palette_List_Light_Stock?> GetList_Light_Stock_Item(long? palette)
        {
            return await GetItemOnlyIfConnected<Entities_Lists_Light.Vue_Palette_List_Light_Stock>(ApiItemName + "/GetList_Light_Stock_Item//" + palette.GetValueOrDefault().ToString(), this);
        }
        /// <summary>
        /// The palette id is not nullable, so it is always sent as given.
        /// </summary>
        public async Task<bool> WarningRetour_QualiteAsync(long palette)
        {
            return await GetItemOnlyIfConnected<bool>(ApiItemName + "/WarningRetourQualite/" + palette.ToString(), this);
        }
        /// <summary>
        /// The routes from here to the end take no parameters.
        /// </summary>
        public async Task<IEnumerable<Entities_Lists.Vue_Palette_List>?> GetPaletteDonAsync()
        {
            return await GetListOnlyIfConnected<Entities_Lists.Vue_Palette_List>(ApiItemName + "/GetPalettesDon", this);
        }
        public async Task<IEnumerable<Entities_Views.Vue_Prix_Stock_List>?> GetVue_Prix_Stock_ListAsync()
        {
            return await GetListOnlyIfConnected<Entities_Views.Vue_Prix_Stock_List>(ApiItemName + "/Vue_Prix_Stock_List", this);
        }
        public async Task<IEnumerable<Entities_Views.Vue_Consommation_Stock_List>?> GetVue_Consommation_Stock_ListAsync()
        {
            return await GetListOnlyIfConnected<Entities_Views.Vue_Consommation_Stock_List>(ApiItemName + "/Vue_Consommation_Stock_List", this);
        }
    }
}
