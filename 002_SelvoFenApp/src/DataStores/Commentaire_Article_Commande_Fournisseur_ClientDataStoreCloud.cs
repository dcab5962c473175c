/*
 * Binds Commentaire_Article_Commande_Fournisseur_Client to the
 * "Commentaire_Article_Commande_Fournisseur_Clients" route. It gives BaseDataStoreCloudNN the
 * Commentaire_Article_Commande_Fournisseur and Client selectors, and adds no members of its own.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Commentaire_Article_Commande_Fournisseur_ClientDataStoreCloud : BaseDataStoreCloudNN<Commentaire_Article_Commande_Fournisseur_Client, Vue_Commentaire_Article_Commande_Fournisseur_Client_List>
    {
        public Commentaire_Article_Commande_Fournisseur_ClientDataStoreCloud()
            : base("Commentaire_Article_Commande_Fournisseur_Clients", x => x.Commentaire_Article_Commande_Fournisseur, x => x.Client)
        { }
    }
}
