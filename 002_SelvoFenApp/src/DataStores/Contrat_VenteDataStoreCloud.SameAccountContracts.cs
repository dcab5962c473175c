using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public partial class Contrat_VenteDataStoreCloud
    {
        /// <summary>
        /// The other sales contracts of the same account: the rows of the versions' clients that
        /// are not one of the versions. The rows carry no delivery address (Adresse_Entreprise is
        /// the company address), so adresseLivraison does not narrow them.
        /// </summary>
        public async Task<IEnumerable<Vue_Contrat_Vente_List>> GetContratsFromMemeAccountAsync(IEnumerable<Vue_Contrat_Vente_List> versions, Adresse_Contact adresseLivraison)
        {
            var listVersions = versions?.Where(v => v != null).ToList() ?? new List<Vue_Contrat_Vente_List>();
            var clients = listVersions.Where(v => v.Client.HasValue).Select(v => v.Client.Value).Distinct().ToList();
            var identifiants = listVersions.Select(v => v.Identifiant).ToList();
            return (await GetViewItemsAsync())?
                .Where(cv => cv.Client.HasValue && clients.Contains(cv.Client.Value) && !identifiants.Contains(cv.Identifiant))
                .ToList();
        }
    }
}
