/*
 * Cloud store for Statut records, keyed by Identifiant through the generic base. It adds two
 * child-list queries that read the Fournisseurs and the Clients attached to one status.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using Newtonsoft.Json;


namespace SelvoFen.App.DataStores
{
    ///<summary>
    ///DataStore pour les Statuts
    ///</summary>
    public class StatutDataStoreCloud : BaseDataStoreCloud<Statut, Vue_Statut_List>
    {
        ///<summary>
        ///Fonction pour le constructeur
        ///</summary>
        public StatutDataStoreCloud() : 
            base("Statuts", _ => _.Identifiant)
        {
        }

        public async Task<IEnumerable<Vue_Fournisseur_List>> GetFournisseursAsync(Statut item)
        {
            // An item with Identifiant 2 gives ApiItemName/2/Fournisseurs. A null item gives
            // ApiItemName/0/Fournisseurs and is still handed to the helper.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Fournisseur_List>($"{this.ApiItemName}/{item?.Identifiant ?? 0}/Fournisseurs", item, this);
        }

        public async Task<IEnumerable<Vue_Client_List>> GetClientsAsync(Statut item)
        {
            // Same construction with the Clients segment and Vue_Client_List rows.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Client_List>($"{this.ApiItemName}/{item?.Identifiant ?? 0}/Clients", item, this);
        }
    }
}
