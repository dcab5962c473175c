/*
 * Reads transport tariff list rows from the backend through GET-style routes. Each method builds a
 * route from the API item name, an operation segment, departure and arrival values and a date,
 * then hands it to BaseDataStoreCloud.GetListOnlyIfConnected with this store.
 */
using SelvoFen.Entities_Views;
using SelvoFen.Helpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Vue_Tarif_Transport_Moyen_Global_ListDataStoreCloud : BaseDataStoreCloudOnlyReadList<Vue_Tarif_Transport_Moyen_Global_List>
    {
        /// <summary>
        /// The base class receives the plural resource name
        /// "Vue_Tarif_Transport_Moyen_Global_Lists".
        /// </summary>
        public Vue_Tarif_Transport_Moyen_Global_ListDataStoreCloud() : base("Vue_Tarif_Transport_Moyen_Global_Lists")
        {
        }

        public async Task<IEnumerable<Vue_Tarif_Transport_Moyen_Global_List>> GetItemsFromDepart_Arrivee(string depart, string arrivee, DateTime date)
        {
            // A null departure or arrival becomes the literal "EMPTY", so no path segment is ever
            // blank; for example depart null and arrivee "LYON" give
            // ".../Depart/EMPTY/Arrivee/LYON/Date/" followed by the date as formatted by
            // DateTimeConverter.ConvertForUrlWithoutTime.
            return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Tarif_Transport_Moyen_Global_List>(ApiItemName
                                                + "/GetItemsFromDepart_Arrivee"
                                                + "/Depart/" + (depart ?? "EMPTY")
                                                + "/Arrivee/" + (arrivee ?? "EMPTY")
                                                + "/Date/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);
        }

        public async Task<IEnumerable<Vue_Tarif_Transport_Moyen_Global_List>> GetItemsFromDepart_ArriveeAppro(string depart, string arrivee, DateTime date)
        {
            // The route is the same as in GetItemsFromDepart_Arrivee apart from the
            // "GetItemsFromDepart_ArriveeAppro" operation segment, with the same "EMPTY"
            // substitution for null values.
            return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Tarif_Transport_Moyen_Global_List>(ApiItemName
                                                + "/GetItemsFromDepart_ArriveeAppro"
                                                + "/Depart/" + (depart ?? "EMPTY")
                                                + "/Arrivee/" + (arrivee ?? "EMPTY")
                                                + "/Date/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);
        }

        public async Task<IEnumerable<Vue_Tarif_Transport_Moyen_Global_List>> GetItemsFromDepart_ArriveeDemiPaletteAsync(string depart, string arrivee, DateTime date)
        {
            // The route segment is "GetItemsFromDepart_ArriveeDemi_Palette", with an underscore
            // inside "Demi_Palette" that the method name does not have. Renaming the method
            // therefore does not change the route.
            return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Tarif_Transport_Moyen_Global_List>(ApiItemName
                                                + "/GetItemsFromDepart_ArriveeDemi_Palette"
                                                + "/Depart/" + (depart ?? "EMPTY")
                                                + "/Arrivee/" + (arrivee ?? "EMPTY")
                                                + "/Date/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);
        }
    }
}
