/*
 * Cloud store for Sous_Categorie_Avoir records, keyed by Identifiant. Its four extra queries take
 * a raw long id rather than an entity and call GetListOnlyIfConnected, which receives no item.
 * Each builds ApiItemName/id/Segment directly from the number.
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
    ///DataStore pour les Sous_Categorie_Avoirs
    ///</summary>
    public class Sous_Categorie_AvoirDataStoreCloud : BaseDataStoreCloud<Sous_Categorie_Avoir, Vue_Sous_Categorie_Avoir_List>
    {
        ///<summary>
        ///Fonction pour le constructeur
        ///</summary>
        public Sous_Categorie_AvoirDataStoreCloud() : 
            base("Sous_Categorie_Avoirs", _ => _.Identifiant)
        {
        }

        public async Task<IEnumerable<Vue_Sous_Categorie_Avoir_List>> GetItemsOfCategorieAsync(long categorie)
        {
            // The id given here is a categorie id, not a Sous_Categorie_Avoir id, placed in this
            // store's path. With 3, the call targets ApiItemName/3/Categorie_Avoir and reads
            // Vue_Sous_Categorie_Avoir_List rows.
            return await GetListOnlyIfConnected<Vue_Sous_Categorie_Avoir_List>($"{this.ApiItemName}/{categorie}/Categorie_Avoir", this);
        }

        public async Task<IEnumerable<Vue_Avoir_Client_List>> GetAvoir_ClientsAsync(long sous_categorie_avoir)
        {
            // The route segment is Avoirs_Client, which is not the method name. The path string
            // alone decides which server route is called.
            return await GetListOnlyIfConnected<Vue_Avoir_Client_List>($"{this.ApiItemName}/{sous_categorie_avoir}/Avoirs_Client", this);
        }

        public async Task<IEnumerable<Vue_Avoir_Fournisseur_List>> GetAvoir_FournisseursAsync(long sous_categorie_avoir)
        {
            // Same pattern, with the Avoirs_Fournisseur segment and Vue_Avoir_Fournisseur_List
            // rows.
            return await GetListOnlyIfConnected<Vue_Avoir_Fournisseur_List>($"{this.ApiItemName}/{sous_categorie_avoir}/Avoirs_Fournisseur", this);
        }

        public async Task<IEnumerable<Vue_Reclamation_List>> GetReclamationsAsync(long sous_categorie_avoir)
        {
            // A zero or negative id is inserted into the path unchanged.
            return await GetListOnlyIfConnected<Vue_Reclamation_List>($"{this.ApiItemName}/{sous_categorie_avoir}/Reclamations", this);
        }
    }
}
