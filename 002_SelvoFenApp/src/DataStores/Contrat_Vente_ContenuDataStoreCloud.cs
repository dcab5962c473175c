using System.Collections.Generic;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// Data store for the lines of a sales contract (Contrat_Vente_Contenu), routed under
    /// "Contrat_Vente_Contenus"; each row is a contract line with its article's code and recovery.
    /// </summary>
    public class Contrat_Vente_ContenuDataStoreCloud : BaseDataStoreCloud<Detail_Contrat_Vente, Vue_Contrat_Vente_Contenu_List>
    {
        public Contrat_Vente_ContenuDataStoreCloud()
            : base("Contrat_Vente_Contenus", x => x.Identifiant)
        {
        }

        /// <summary>
        /// The return line of the global contract for an article (0: the return itself) at the
        /// depot's town; the route is ".../RetourContratGlobal/{article}/{ville}".
        /// </summary>
        public async Task<Vue_Contrat_Vente_Contenu_List> GetRetourContratGlobalAsync(long article, string ville)
        {
            return await GetItemOnlyIfConnected<Vue_Contrat_Vente_Contenu_List>(ApiItemName + "/RetourContratGlobal/" + article.ToString() + "/" + (ville ?? "EMPTY"), this);
        }

        /// <summary>
        /// The lines of one version of a contract; the route is ".../Contrat_Vente/{id}/Version/{version}".
        /// </summary>
        public async Task<IEnumerable<Vue_Contrat_Vente_Contenu_List>> GetViewItemsFromContrat_VenteAsync(long contrat_vente, int version)
        {
            return await GetListOnlyIfConnected<Vue_Contrat_Vente_Contenu_List>(ApiItemName + "/Contrat_Vente/" + contrat_vente.ToString() + "/Version/" + version.ToString(), this);
        }

        /// <summary>
        /// The recovery amount of an article; the route is ".../Recuperation/{article}".
        /// </summary>
        public async Task<decimal?> GetRecuperationAsync(long article)
        {
            return await GetItemOnlyIfConnected<decimal?>(ApiItemName + "/Recuperation/" + article.ToString(), this);
        }
    }
}
