using SelvoFen.Entities;
using System.Threading.Tasks;

namespace SelvoFen.App.Services
{
    public static class Detail_Contrat_VenteDisable
    {
        /// <summary>
        /// Takes the sales contract line out of use: it is archived and stored; false when the
        /// line is null or the store refuses it.
        /// </summary>
        public static async Task<bool> DisableAsync(this Detail_Contrat_Vente detail)
        {
            if (detail == null)
                return false;
            detail.Archive = true;
            return (await DataAccessService.Current.Detail_Contrat_VenteDataStore.UpdateEntityAsync(detail)).Item1;
        }
    }
}
