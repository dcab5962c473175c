/*
 * Store for Depot records on the "Depots" route, keyed by Identifiant, whose methods read lists of
 * records tied to one depot. Each method writes item?.Identifiant ?? 0 into the path as
 * ApiItemName + "/" + id + a fixed suffix. It then hands the path, the item and this store to
 * BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull. A null depot therefore still builds a
 * path with id 0 instead of throwing, and the null item is passed on to the helper. The methods
 * differ only in suffix and element type.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class DepotDataStoreCloud : BaseDataStoreCloud<Depot, Vue_Depot_List>
    {
        /// <summary>
        /// Format One : If you have same key constructor
        /// </summary>
        public DepotDataStoreCloud()
            : base("Depots", x => x.Identifiant)
        {
           
        }
        
        /// <summary>
        /// Depot 8 gives ApiItemName + "/8/Adresse_Depots".
        /// </summary>
        public async Task<IEnumerable<Vue_Adresse_Depot_List>> GetAdresse_DepotsAsync(Depot item)
        {
           return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Adresse_Depot_List>                
               (ApiItemName + "/" + (item?.Identifiant ?? 0).ToString()+@"/Adresse_Depots", item, this); 
        }
         
        public async Task<IEnumerable<Vue_Ordre_Transport_List>> GetOrdre_TransportsAsync(Depot item)
        {
           return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Ordre_Transport_List>                
               (ApiItemName + "/" + (item?.Identifiant ?? 0).ToString()+@"/Ordre_Transports", item, this); 
        }

        /// <summary>
        /// Reads the light palette view from the Entities_Lists_Light namespace, the only method in
        /// this class that does.
        /// </summary>
        public async Task<IEnumerable<Vue_Palette_List_Light>> GetPalettesAsync(Depot item)
        {
           return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Palette_List_Light>                
               (ApiItemName + "/" + (item?.Identifiant ?? 0).ToString()+@"/Palettes", item, this); 
        }

        /// <summary>
        /// The loading and delivery lookups share the element type Vue_Ordre_Transport_Contenu_List
        /// and the nested Ordre_Transport_Contenu segment. They differ only in the last segment:
        /// Depot_Chargements here and Depot_Livraisons in the next method.
        /// </summary>
        public async Task<IEnumerable<Vue_Ordre_Transport_Contenu_List>> GetDepot_ChargementsAsync(Depot item)
        {
           return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Ordre_Transport_Contenu_List>                
               (ApiItemName + "/" + (item?.Identifiant ?? 0).ToString()+@"/Ordre_Transport_Contenu/Depot_Chargements", item, this); 
        }
        public async Task<IEnumerable<Vue_Ordre_Transport_Contenu_List>> GetDepot_LivraisonsAsync(Depot item)
        {
           return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Ordre_Transport_Contenu_List>                
               (ApiItemName + "/" + (item?.Identifiant ?? 0).ToString()+@"/Ordre_Transport_Contenu/Depot_Livraisons", item, this); 
        }
        public async Task<IEnumerable<Vue_Contrat_Vente_List>> GetContrat_VentesAsync(Depot item)
        {
           return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Contrat_Vente_List>                
               (ApiItemName + "/" + (item?.Identifiant ?? 0).ToString()+@"/Contrat_Ventes", item, this); 
        }
        public async Task<IEnumerable<Vue_Inventaire_List>> GetInventairesAsync(Depot item)
        {
           return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Inventaire_List>                
               (ApiItemName + "/" + (item?.Identifiant ?? 0).ToString()+@"/Inventaires", item, this); 
        }
        public async Task<IEnumerable<Vue_Commande_Fournisseur_List>> GetCommandes_FournisseurAsync(Depot item)
        {
           return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Commande_Fournisseur_List>                
               (ApiItemName + "/" + (item?.Identifiant ?? 0).ToString()+@"/Commandes_Fournisseur", item, this); 
        }
        public async Task<IEnumerable<Vue_Commande_Client_List>> GetCommandes_ClientAsync(Depot item)
        {
           return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Commande_Client_List>                
               (ApiItemName + "/" + (item?.Identifiant ?? 0).ToString()+@"/Commandes_Client", item, this); 
        }
        /// <summary>
        /// The IN and OUT movement lookups both return Vue_Mouvement_Interne_List rows and are told
        /// apart only by the path suffix, e.g. depot 2 gives .../2/Details_Mouvement_Interne_IN or
        /// .../2/Details_Mouvement_Interne_OUT.
        /// </summary>
        public async Task<IEnumerable<Vue_Mouvement_Interne_List>> GetDetails_Mouvement_Interne_INAsync(Depot item)
        {
           return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Mouvement_Interne_List>                
               (ApiItemName + "/" + (item?.Identifiant ?? 0).ToString()+@"/Details_Mouvement_Interne_IN", item, this); 
        }
        public async Task<IEnumerable<Vue_Mouvement_Interne_List>> GetDetails_Mouvement_Interne_OUTAsync(Depot item)
        {
           return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Mouvement_Interne_List>                
               (ApiItemName + "/" + (item?.Identifiant ?? 0).ToString()+@"/Details_Mouvement_Interne_OUT", item, this); 
        }
        /// <summary>
        /// Id 0 also results from a null depot, so a path ending in /0/Utilisateurs can come from
        /// either case.
        /// </summary>
        public async Task<IEnumerable<Vue_Utilisateur_List>> GetUtilisateursAsync(Depot item)
        {
           return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Utilisateur_List>                
               (ApiItemName + "/" + (item?.Identifiant ?? 0).ToString()+@"/Utilisateurs", item, this); 
        }
    }
}
