/*
 * Cloud data store for Mode_Reglement records, keyed on Identifiant. It lists the suppliers,
 * clients and companies that use one payment mode. Each getter builds
 * ApiItemName/{Identifiant}/{collection} and passes the route, the item and this store to
 * GetListOnlyIfConnectedAndItemNotNull.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Mode_ReglementDataStoreCloud : BaseDataStoreCloud<Mode_Reglement, Vue_Mode_Reglement_List>
    {
        public Mode_ReglementDataStoreCloud()
              : base("Mode_Reglements", x => x.Identifiant)
        {
        }

        public async Task<IEnumerable<Vue_Fournisseur_List>> GetFournisseursAsync(Mode_Reglement item)
        {
            // For Identifiant 3 the route ends in "/3/Fournisseurs". A null item leaves an empty
            // segment, as in "//Fournisseurs".
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Fournisseur_List>(ApiItemName + "/" + item?.Identifiant + "/" + "Fournisseurs", item, this);
        }

        public async Task<IEnumerable<Vue_Client_List>> GetClientsAsync(Mode_Reglement item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Client_List>(ApiItemName + "/" + item?.Identifiant + "/" + "Clients", item, this);
        }

        public async Task<IEnumerable<Vue_Entreprise_List>> GetEntreprisesAsync(Mode_Reglement item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Entreprise_List>(ApiItemName + "/" + item?.Identifiant + "/" + "Entreprises", item, this);
        }
    }
}
