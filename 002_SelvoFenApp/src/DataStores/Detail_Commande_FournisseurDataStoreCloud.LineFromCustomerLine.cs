using SelvoFen.App.Services;
using SelvoFen.Entities;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public partial class Detail_Commande_FournisseurDataStoreCloud
    {
        /// <summary>
        /// Puts one customer order line in an existing supplier order (as
        /// Commande_FournisseurDataStoreCloud.AffecterLignesDansCommande_FournisseurAsync does for
        /// each pair); the new supplier order line's identifier is returned, 0 when the customer line
        /// is not found or the line could not be added.
        /// </summary>
        public async Task<long> AddSingleDetailCommandeFromDevisAsync(long commande_Fournisseur, long detail_Commande_Client)
        {
            var ligne = await DataAccessService.Current.Detail_Commande_ClientDataStore.GetViewItemAsync(detail_Commande_Client).ConfigureAwait(false);
            if (ligne == null)
                return 0;

            var detail = new Detail_Commande_Fournisseur
            {
                Commande_Fournisseur = commande_Fournisseur,
                Detail_Contrat_Achat = ligne.Detail_Contrat_Achat_Correspondant,
                Detail_Commande_Client = ligne.Identifiant,
                Commande_Client = ligne.Commande_Client,
                Code_Article = ligne.Code_Article,
                Unite_Vente = ligne.Unite_Vente,
                Quantite = ligne.Quantite,
            };
            var added = await AddEntityAsync(detail).ConfigureAwait(false);
            return added.Item1 ? added.Item2 : 0;
        }
    }
}
