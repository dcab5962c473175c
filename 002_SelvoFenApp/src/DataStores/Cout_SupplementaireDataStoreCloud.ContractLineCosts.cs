using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public partial class Cout_SupplementaireDataStoreCloud
    {
        /// <summary>
        /// The extra costs of a sales contract line (the line's Cout_Supplementaires).
        /// </summary>
        public async Task<IEnumerable<Vue_Cout_Supplementaire_List>> GetDetail_Contrat_Vente_Cout_SuppAsync(Vue_Detail_Contrat_Vente_List detail)
        {
            return await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetCout_SupplementairesAsync(detail);
        }
    }
}
