/*
 * Cloud store for Sous_Conditionnement records, keyed by Identifiant through the generic base. It
 * adds two queries that read the Articles and the Veille_Sanitaires linked to one record, through
 * paths of the form ApiItemName/id/Segment.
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
    ///DataStore pour les Sous_Conditionnements
    ///</summary>
    public class Sous_ConditionnementDataStoreCloud : BaseDataStoreCloud<Sous_Conditionnement, Vue_Sous_Conditionnement_List>
    {
        ///<summary>
        ///Fonction pour le constructeur
        ///</summary>
        public Sous_ConditionnementDataStoreCloud() : 
            base("Sous_Conditionnements", _ => _.Identifiant)
        {
        }

        public async Task<IEnumerable<Vue_Article_List>> GetArticlesAsync(Sous_Conditionnement item)
        {
            // A null item gives id 0 in the path and is still passed to the helper. An item with
            // Identifiant 4 gives ApiItemName/4/Articles.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Article_List>($"{this.ApiItemName}/{item?.Identifiant ?? 0}/Articles", item, this);
        }

        public async Task<IEnumerable<Vue_Veille_Sanitaire_List>> GetVeille_SanitairesAsync(Sous_Conditionnement item)
        {
            // Differs from the query above only in the segment and the row type.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Veille_Sanitaire_List>($"{this.ApiItemName}/{item?.Identifiant ?? 0}/Veille_Sanitaires", item, this);
        }
    }
}
