/*
 * Read-only list store for stock rows per article. It adds date-based stock queries that return
 * Vue_Stock_Article_List_A_Date rows or order-line rows instead of the store's own row type. Each
 * query starts with ApiItemName + "/ADate/" + the date formatted by
 * DateTimeConverter.ConvertForUrlWithoutTime. It then appends optional Article and Depot segments
 * and, for some queries, a trailing segment that selects the variant. None of these queries checks
 * for a null item.
 */
using SelvoFen.Constants;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Vue_Stock_Articles_ListDataStoreCloud : BaseDataStoreCloudOnlyReadList<Vue_Stock_Articles_List>
    {
        public Vue_Stock_Articles_ListDataStoreCloud():base("Vue_Stock_Articles_Lists") { }

        public async Task<IEnumerable<Vue_Stock_Article_List_A_Date>> Get_A_DateAsync(DateTime? date)
        {
            return await GetListOnlyIfConnected<Vue_Stock_Article_List_A_Date>(ApiItemName + "/ADate/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);
        }
        public async Task<IEnumerable<Vue_Stock_Article_List_A_Date>> Get_A_Date_And_DepotAsync(DateTime? date, string depot)
        {
            // Here the depot is a string and is appended as given, unlike the long? depot used by
            // the other queries.
            return await GetListOnlyIfConnected<Vue_Stock_Article_List_A_Date>(ApiItemName + "/ADate/" + DateTimeConverter.ConvertForUrlWithoutTime(date)+ "/Depot/" +depot, this);
        }
        public async Task<Vue_Stock_Article_List_A_Date> Get_A_Date_And_Article_And_DepotAsync(DateTime? date, long? article, long? depot)
        {
            // Article 5 and depot 2 give ".../Article/5/Depot/2" after the date. A null article or
            // depot concatenates as empty, which leaves an empty segment such as
            // "/Article//Depot/2".
            return await GetItemOnlyIfConnected<Vue_Stock_Article_List_A_Date>(ApiItemName + "/ADate/" + DateTimeConverter.ConvertForUrlWithoutTime(date)+ "/Article/"+article+"/Depot/" +depot, this);
        }
        public async Task<Vue_Stock_Article_List_A_Date> Get_A_Date_And_Article_And_Depot_Production_ValideAsync(DateTime? date, long? article, long? depot)
        {
            // Same path as the previous query plus the "/Prod_OK" suffix, which selects a
            // different server route.
            return await GetItemOnlyIfConnected<Vue_Stock_Article_List_A_Date>(ApiItemName + "/ADate/" + DateTimeConverter.ConvertForUrlWithoutTime(date)+ "/Article/"+article+"/Depot/" +depot+ "/Prod_OK", this);
        }
        public async Task<IEnumerable<Vue_Detail_Commande_Client_List>> Get_A_Date_And_Article_And_DepotDetail_Commande_ClientAsync(DateTime? date, long? article, long? depot)
        {
            // This returns Vue_Detail_Commande_Client_List rows for the date, article and depot,
            // addressed by the trailing "/Detail_Commande_Client" segment.
            return await GetListOnlyIfConnected<Vue_Detail_Commande_Client_List>(ApiItemName + "/ADate/" + DateTimeConverter.ConvertForUrlWithoutTime(date)+ "/Article/" + article + "/Depot/" +depot+"/Detail_Commande_Client", this);
        }
        public async Task<IEnumerable<Vue_Detail_Commande_Fournisseur_List>> Get_A_Date_And_Article_And_DepotDetail_Commande_FournisseurAsync(DateTime? date, long? article, long? depot)
        {
            // This is the supplier counterpart of the previous query, ending in
            // "/Detail_Commande_Fournisseur" and read as Vue_Detail_Commande_Fournisseur_List
            // rows.
            return await GetListOnlyIfConnected<Vue_Detail_Commande_Fournisseur_List>(ApiItemName + "/ADate/" + DateTimeConverter.ConvertForUrlWithoutTime(date)+ "/Article/"+article + "/Depot/" +depot+"/Detail_Commande_Fournisseur", this);
        }
    }
}
