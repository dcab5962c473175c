/*
 * Cloud store for subcategories, keyed by Identifiant through the generic base. It exposes
 * thirteen queries, and each fetches one list of related rows. Every query builds the path
 * ApiItemName/id/Segment from the given item and passes both the path and the item to
 * GetListOnlyIfConnectedAndItemNotNull. The methods therefore differ only in the child segment and
 * the row type they read.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using Newtonsoft.Json;


namespace SelvoFen.App.DataStores
{
    ///<summary>
    ///DataStore pour les Sous_Categories
    ///</summary>
    public class Sous_CategorieDataStoreCloud : BaseDataStoreCloud<Sous_Categorie, Vue_Sous_Categorie_List>
    {
        ///<summary>
        ///Fonction pour le constructeur
        ///</summary>
        public Sous_CategorieDataStoreCloud() : 
            base("Sous_Categories", _ => _.Identifiant)
        {
        }

        public async Task<IEnumerable<Vue_Adresse_Depot_List>> GetAdresse_DepotsAsync(Sous_Categorie item)
        {
            // An item with Identifiant 12 gives ApiItemName/12/Adresse_Depots. A null item gives
            // ApiItemName/0/Adresse_Depots, and the null item is still passed to the helper.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Adresse_Depot_List>($"{this.ApiItemName}/{item?.Identifiant ?? 0}/Adresse_Depots", item, this);
        }

        public async Task<IEnumerable<Vue_Article_List>> GetArticlesAsync(Sous_Categorie item)
        {
            // Changing the segment string changes which server route is called. The generic row
            // type must match what that route returns.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Article_List>($"{this.ApiItemName}/{item?.Identifiant ?? 0}/Articles", item, this);
        }

        public async Task<IEnumerable<Vue_Veille_Sanitaire_List>> GetVeille_SanitairesAsync(Sous_Categorie item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Veille_Sanitaire_List>($"{this.ApiItemName}/{item?.Identifiant ?? 0}/Veille_Sanitaires", item, this);
        }

        public async Task<IEnumerable<Vue_Sous_Sous_Categorie_List>> GetSous_Sous_CategoriesAsync(Sous_Categorie item)
        {
            // Reads Vue_Sous_Sous_Categorie_List rows for this item's id. The null fallback is the
            // same as in the other queries.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Sous_Sous_Categorie_List>($"{this.ApiItemName}/{item?.Identifiant ?? 0}/Sous_Sous_Categories", item, this);
        }

        public async Task<IEnumerable<Vue_Mouvement_Interne_List>> GetDetail_Mouvement_InternesAsync(Sous_Categorie item)
        {
            // Rows from the Detail_Mouvement_Internes route are deserialized as
            // Vue_Mouvement_Interne_List. Keep the segment and the row type paired when editing
            // either one.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Mouvement_Interne_List>($"{this.ApiItemName}/{item?.Identifiant ?? 0}/Detail_Mouvement_Internes", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Commande_Client_List>> GetDetail_Commande_ClientsAsync(Sous_Categorie item)
        {
            // Same construction with the Detail_Commande_Clients segment.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Client_List>($"{this.ApiItemName}/{item?.Identifiant ?? 0}/Detail_Commande_Clients", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Commande_Fournisseur_List>> GetDetail_Commande_FournisseursAsync(Sous_Categorie item)
        {
            // Same construction with the Detail_Commande_Fournisseurs segment.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Fournisseur_List>($"{this.ApiItemName}/{item?.Identifiant ?? 0}/Detail_Commande_Fournisseurs", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Conteneur_List>> GetDetail_ConteneursAsync(Sous_Categorie item)
        {
            // Same construction with the Detail_Conteneurs segment.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Conteneur_List>($"{this.ApiItemName}/{item?.Identifiant ?? 0}/Detail_Conteneurs", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Contrat_Vente_List>> GetDetail_Contrat_VentesAsync(Sous_Categorie item)
        {
            // Same construction with the Detail_Contrat_Ventes segment.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Vente_List>($"{this.ApiItemName}/{item?.Identifiant ?? 0}/Detail_Contrat_Ventes", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Facture_Client_List>> GetDetail_Facture_ClientsAsync(Sous_Categorie item)
        {
            // Same construction with the Detail_Facture_Clients segment.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Facture_Client_List>($"{this.ApiItemName}/{item?.Identifiant ?? 0}/Detail_Facture_Clients", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Facture_Fournisseur_List>> GetDetail_Facture_FournisseursAsync(Sous_Categorie item)
        {
            // Same construction with the Detail_Facture_Fournisseurs segment.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Facture_Fournisseur_List>($"{this.ApiItemName}/{item?.Identifiant ?? 0}/Detail_Facture_Fournisseurs", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Lot_List>> GetDetail_LotsAsync(Sous_Categorie item)
        {
            // Same construction with the Detail_Lots segment.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Lot_List>($"{this.ApiItemName}/{item?.Identifiant ?? 0}/Detail_Lots", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Contrat_Achat_List>> GetDetail_Contrat_AchatsAsync(Sous_Categorie item)
        {
            // Same construction with the Detail_Contrat_Achats segment. As everywhere in this
            // class, a null item still produces a path with id 0.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Achat_List>($"{this.ApiItemName}/{item?.Identifiant ?? 0}/Detail_Contrat_Achats", item, this);
        }
    }
}
