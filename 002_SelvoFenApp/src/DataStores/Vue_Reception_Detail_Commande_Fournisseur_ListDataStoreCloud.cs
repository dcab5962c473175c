/*
 * Read-only list store for reception rows of supplier order lines. It offers two reads: one row
 * fetched by the id of the order line, or all rows of one Commande_Fournisseur. Both are built
 * under ApiItemName and go through the connected, item-not-null helpers.
 */
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Views;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Vue_Reception_Detail_Commande_Fournisseur_ListDataStoreCloud : BaseDataStoreCloudOnlyReadList<Vue_Reception_Detail_Commande_Fournisseur_List>
    {
        public Vue_Reception_Detail_Commande_Fournisseur_ListDataStoreCloud() : base("Vue_Reception_Detail_Commande_Fournisseur_Lists")
        {
        }

        public async Task<Vue_Reception_Detail_Commande_Fournisseur_List> GetItemAsync(long idDetailCommandefournisseur)
        {
            // A line id of 21 gives ApiItemName + "/21". The id also serves as the item passed to
            // the helper.
            return await GetItemOnlyIfConnectedAndItemNotNull<Vue_Reception_Detail_Commande_Fournisseur_List>(ApiItemName + "/" + idDetailCommandefournisseur, idDetailCommandefournisseur, this);
        }
        public async Task<IEnumerable<Vue_Reception_Detail_Commande_Fournisseur_List>> GetReceptionsAsync(Commande_Fournisseur? item)
        {
            // Identifiant 6 gives ApiItemName + "/ByCommandeFournisseur/6". A null order becomes
            // segment 0 and is passed on to the helper unchanged.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Reception_Detail_Commande_Fournisseur_List>(ApiItemName + "/ByCommandeFournisseur/" + (item?.Identifiant ?? 0), item, this);
        }
    }
}
