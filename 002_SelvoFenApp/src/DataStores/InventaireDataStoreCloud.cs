/*
 * Extends the generic cloud store for the "Inventaires" resource with reads of one inventory's
 * contents and of comparison reports sorted by error kind: lot, address, quantity, palette no
 * longer present and new palette. Each method builds ApiItemName + "/" + Identifiant + "/" +
 * suffix and awaits the inherited GetListOnlyIfConnectedAndItemNotNull, passing the inventory as
 * the guard argument. Lot, address and quantity reports also have _Light routes that return the
 * same element type.
 */
#nullable disable

using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
public partial class InventaireDataStoreCloud : BaseDataStoreCloud<Inventaire, Vue_Inventaire_List>
{

/// <summary>
/// "Inventaires" is the resource name given to the base class, and the selector hands it each
/// inventory's Identifiant as key.
/// </summary>
public InventaireDataStoreCloud() : base("Inventaires",x => x.Identifiant)
{
}

/// <summary>
/// A null item does not throw while building the route: ?? 0 yields ApiItemName +
/// "/0/Inventaire_Contenus", and the null is passed on to the helper unchanged. With Identifiant 42
/// the route ends "/42/Inventaire_Contenus".
/// </summary>
public async Task<IEnumerable<Vue_Inventaire_Contenu_List>> GetInventaire_ContenusAsync(Inventaire item)

=> await GetListOnlyIfConnectedAndItemNotNull<Vue_Inventaire_Contenu_List>(ApiItemName+"/" + (item?.Identifiant ?? 0) + "/Inventaire_Contenus", item);

   
public async Task<IEnumerable<Comparaison_Inventaire_ErrorLot>> GetComparaison_Inventaire_ErrorLot(Inventaire item)

=> await GetListOnlyIfConnectedAndItemNotNull<Comparaison_Inventaire_ErrorLot>(ApiItemName+"/" + (item?.Identifiant ?? 0) + "/Comparaison_Inventaire_ErrorLot", item);


/// <summary>
/// Same element type and argument as the full lot report; only the route suffix gains _Light.
/// </summary>
public async Task<IEnumerable<Comparaison_Inventaire_ErrorLot>> GetComparaison_Inventaire_ErrorLot_Light(Inventaire item)

=> await GetListOnlyIfConnectedAndItemNotNull<Comparaison_Inventaire_ErrorLot>(ApiItemName+"/" + (item?.Identifiant ?? 0) + "/Comparaison_Inventaire_ErrorLot_Light", item);


/// <summary>
/// Address report; like every method here it needs the Inventaire object, not just its id.
/// </summary>
public async Task<IEnumerable<Comparaison_Inventaire_ErrorAdresse>> GetComparaison_Inventaire_ErrorAdresse(Inventaire item)

=> await GetListOnlyIfConnectedAndItemNotNull<Comparaison_Inventaire_ErrorAdresse>(ApiItemName+"/" + (item?.Identifiant ?? 0) + "/Comparaison_Inventaire_ErrorAdresse", item);

public async Task<IEnumerable<Comparaison_Inventaire_ErrorAdresse>> GetComparaison_Inventaire_ErrorAdresse_Light(Inventaire item)

=> await GetListOnlyIfConnectedAndItemNotNull<Comparaison_Inventaire_ErrorAdresse>(ApiItemName+"/" + (item?.Identifiant ?? 0) + "/Comparaison_Inventaire_ErrorAdresse_Light", item);


public async Task<IEnumerable<Comparaison_Inventaire_ErrorQuantite>> GetComparaison_Inventaire_ErrorQuantite(Inventaire item)

=> await GetListOnlyIfConnectedAndItemNotNull<Comparaison_Inventaire_ErrorQuantite>(ApiItemName+"/" + (item?.Identifiant ?? 0) + "/Comparaison_Inventaire_ErrorQuantite", item);


public async Task<IEnumerable<Comparaison_Inventaire_ErrorQuantite>> GetComparaison_Inventaire_ErrorQuantite_Light(Inventaire item)

=> await GetListOnlyIfConnectedAndItemNotNull<Comparaison_Inventaire_ErrorQuantite>(ApiItemName+"/" + (item?.Identifiant ?? 0) + "/Comparaison_Inventaire_ErrorQuantite_Light", item);


/// <summary>
/// Reports palettes that the comparison no longer finds; the route pattern is the same as for the
/// other reports.
/// </summary>
public async Task<IEnumerable<Comparaison_Inventaire_ErrorPalettePlusExistante>> GetComparaison_Inventaire_ErrorPalettePlusExistante(Inventaire item)

=> await GetListOnlyIfConnectedAndItemNotNull<Comparaison_Inventaire_ErrorPalettePlusExistante>(ApiItemName+"/" + (item?.Identifiant ?? 0) + "/Comparaison_Inventaire_ErrorPalettePlusExistante", item);


/// <summary>
/// Counterpart of the report above, for palettes that appear in the new count.
/// </summary>
public async Task<IEnumerable<Comparaison_Inventaire_ErrorNouvellePalette>> GetComparaison_Inventaire_ErrorNouvellePalette(Inventaire item)

=> await GetListOnlyIfConnectedAndItemNotNull<Comparaison_Inventaire_ErrorNouvellePalette>(ApiItemName+"/" + (item?.Identifiant ?? 0) + "/Comparaison_Inventaire_ErrorNouvellePalette", item);


}
}
