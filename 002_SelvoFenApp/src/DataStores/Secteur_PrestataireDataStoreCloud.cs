/*
 * Cloud store for provider sectors that also lists the providers of one sector. The route nests
 * under the sector's Identifiant.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Secteur_PrestataireDataStoreCloud : BaseDataStoreCloud<Secteur_Prestataire, Vue_Secteur_Prestataire_List>
    {
        public Secteur_PrestataireDataStoreCloud() : base("Secteur_Prestataires", x => x.Identifiant) { }

        public async Task<IEnumerable<Vue_Prestataire_List>> GetEntreprisesAsync(Secteur_Prestataire item)
        {
            // A null item gives id 0, as in "Secteur_Prestataires/0/Prestataires". The item is
            // also passed to the base helper.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Prestataire_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Prestataires", item, this);
        }

    }
}
