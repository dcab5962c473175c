/*
 * Extends the generic store for "Inventaire_Contenus" with lookups by address, by SSCC, by lot and
 * by date.
 */
#nullable disable

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
public partial class Inventaire_ContenuDataStoreCloud : BaseDataStoreCloud<Inventaire_Contenu, Vue_Inventaire_Contenu_List>
{

public Inventaire_ContenuDataStoreCloud() : base("Inventaire_Contenus",x => x.Identifiant)
{
}

/// <summary>
/// Returns movement rows, not inventory contents; address and inventory id become two path
/// segments, and the address string doubles as the helper's guard argument.
/// </summary>
public async Task<IEnumerable<Vue_Mouvement_Interne_List>> GetAtAdresse(string adresse, long inventaire)

=> await GetListOnlyIfConnectedAndItemNotNull<Vue_Mouvement_Interne_List>(ApiItemName+"/AtAdresse/"+adresse+"/"+inventaire, adresse);


/// <summary>
/// Same shape as the address lookup, with the SSCC string as both route segment and guard argument.
/// </summary>
public async Task<IEnumerable<Vue_Mouvement_Interne_List>> GetSSCC(string sscc, long inventaire)

=> await GetListOnlyIfConnectedAndItemNotNull<Vue_Mouvement_Interne_List>(ApiItemName+"/SSCC/"+sscc+"/"+inventaire, sscc);


/// <summary>
/// No guard argument here, only the connection-checked helper; the lot id goes into the route as
/// is.
/// </summary>
public async Task<IEnumerable<Vue_Inventaire_Contenu_List>> GetItemsOfLot(long lot)

=> await GetListOnlyIfConnected<Vue_Inventaire_Contenu_List>(ApiItemName+"/GetItemsOfLot/"+lot);

   
/// <summary>
/// Takes a non-nullable DateTime, unlike the indicator methods.
/// </summary>
public async Task<IEnumerable<Vue_Inventaire_Contenu_List>> GetItemsOfInventaireLightWithDate(DateTime date)

=> await GetListOnlyIfConnected<Vue_Inventaire_Contenu_List>(ApiItemName+"/GetItemsOfInventaireLightWithDate/"+DateTimeConverter.ConvertForUrlWithoutTime(date));

}
}
