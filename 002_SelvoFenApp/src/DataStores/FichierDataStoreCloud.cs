/*
 * Reads, for one Fichier, lists of related records from a remote API, using the same
 * path-and-helper pattern as the other cloud stores. Each path is ApiItemName, the file's
 * Identifiant (0 when the item is null) and a fixed segment. That path is passed with the item and
 * this store to BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities.Base;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace SelvoFen.App.DataStores
{
    public class FichierDataStoreCloud : BaseDataStoreCloud<Fichier, Vue_Fichier_List>
    {
        /// <summary>
        /// Passes "Fichiers" as the resource name and Identifiant as the item key to the base
        /// store.
        /// </summary>
        public FichierDataStoreCloud() : base("Fichiers", i => i.Identifiant) { }

        public async Task DownloadDataForMockAsync()
        {
            await Task.Delay(0);
        }

        public async Task<IEnumerable<Vue_Article_List>> GetArticlesAsync(Fichier item)
        {
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Article_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Articles", item, this);
        }

        public async Task<IEnumerable<Vue_Salarie_List>> GetSalariesAsync(Fichier item)
        {
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Salarie_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Salaries", item, this);
        }

        public async Task<IEnumerable<Vue_Contact_List>> GetContactsAsync(Fichier item)
        {
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Contact_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Contacts", item, this);
        }

        public async Task<IEnumerable<Vue_Fournisseur_List>> GetFournisseursAsync(Fichier item)
        {
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Fournisseur_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Fournisseurs", item, this);
        }

        public async Task<IEnumerable<Vue_Client_List>> GetClientsAsync(Fichier item)
        {
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Client_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Clients", item, this);
        }

        public async Task<IEnumerable<Vue_Salarie_List>> GetFichier_PhotosAsync(Fichier item)
        {
            // Unlike its siblings, this path goes two segments below the file, to
            // Salaries/Fichier_Photos, and its rows are typed as Vue_Salarie_List. For Identifiant
            // 5 it becomes ApiItemName/5/Salaries/Fichier_Photos.
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Salarie_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Salaries/Fichier_Photos", item, this);
        }
    }
}
