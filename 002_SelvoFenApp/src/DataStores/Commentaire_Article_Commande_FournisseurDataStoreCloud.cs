/*
 * Binds the base cloud store to the Commentaire_Article_Commande_Fournisseurs resource keyed by
 * Identifiant, and adds one lookup of the comments for an article id.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Commentaire_Article_Commande_FournisseurDataStoreCloud : BaseDataStoreCloud<Commentaire_Article_Commande_Fournisseur, Vue_Commentaire_Article_Commande_Fournisseur_List>
    {
        public Commentaire_Article_Commande_FournisseurDataStoreCloud()
            : base("Commentaire_Article_Commande_Fournisseurs", itemPrimaryKey: x => x.Identifiant)
        {

        }
        public async Task<IEnumerable<Vue_Commentaire_Article_Commande_Fournisseur_List>> GetItemsWithArticleAsync(long article)
        {
            // The list comes through the single-item helper typed as an enumerable; for article 7
            // the route is ApiItemName + "/Article/7".
            return await GetItemOnlyIfConnected<IEnumerable<Vue_Commentaire_Article_Commande_Fournisseur_List>>(ApiItemName + "/Article/" + article, this).ConfigureAwait(false);
        }

    }
}
