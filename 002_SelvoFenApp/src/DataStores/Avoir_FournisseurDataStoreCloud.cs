/*
 * Reads Avoir_Fournisseur records and their related lists from the backend REST API, on top of the
 * generic CRUD store. Each method builds a relative URL under the Avoir_Fournisseurs resource and
 * hands it to a static helper of BaseDataStoreCloud. Those helpers give an empty list or a default
 * value when offline or when the request fails.
 */
using SelvoFen.App.Constants;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Avoir_FournisseurDataStoreCloud : BaseDataStoreCloud<Avoir_Fournisseur, Vue_Avoir_Fournisseur_List>
    {
        /// <summary>
        /// Every relative URL built by this store starts with Avoir_Fournisseurs, and Identifiant
        /// is handed to the base as the record key.
        /// </summary>
        public Avoir_FournisseurDataStoreCloud() : base("Avoir_Fournisseurs", x => x.Identifiant)
        {
        }

        public async Task<IEnumerable<Vue_Avoir_Contenu_Fournisseur_List>> GetDetails_Avoir_FournisseurAsync(Avoir_Fournisseur item)
        {
            // The item itself is the test value, so a null item or an Identifiant of 0 yields an
            // empty list with no request. Otherwise the path is, for Identifiant 12,
            // Avoir_Contenu_Fournisseur under Avoir_Fournisseurs/12.
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Avoir_Contenu_Fournisseur_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Avoir_Contenu_Fournisseur", item, this);
        }
        public async Task<Vue_Avoir_Fournisseur_List> GetWithNumero_InterneAsync(string numero_interne)
        {
            // The number is interpolated straight into the path, and only the connection is
            // checked before the request.
            return await BaseDataStoreCloud.GetItemOnlyIfConnected<Vue_Avoir_Fournisseur_List>($"{ApiItemName}/GetWithNumero_Interne/{numero_interne}", this);
        }
        public async Task<Vue_Avoir_Fournisseur_List> GetWithNumero_FournisseurAsync(string numero_fournisseur, long idFournisseur)
        {
            // The supplier's number comes before idFournisseur in the path, and both are required
            // by this route.
            return await BaseDataStoreCloud.GetItemOnlyIfConnected<Vue_Avoir_Fournisseur_List>($"{ApiItemName}/GetWithNumero_Fournisseur/{numero_fournisseur}/{idFournisseur}", this);
        }
        public async Task<IEnumerable<Vue_Avoir_Fournisseur_List>> GetItemsOfRistourne_FournisseurAsync(long Ristourne_Fournisseurid)
        {
            return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Avoir_Fournisseur_List>($"{ApiItemName}/Ristourne_Fournisseur/{Ristourne_Fournisseurid}", this);
        }
        public async Task<IEnumerable<Vue_Enveloppe_Dollar_Avoir_Fournisseur_List>> GetEnveloppe_Dollar_Avoir_FournisseurAsync(Avoir_Fournisseur item)
        {
            // Same guard as the details call: a null item or Identifiant 0 returns an empty list
            // without contacting the server.
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Enveloppe_Dollar_Avoir_Fournisseur_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/GetEnveloppe_Dollar_Avoir_Fournisseur", item, this);
        }
    }
}
