/*
 * Cloud store for Statut_Contrat records, keyed by Identifiant through the generic base. It adds
 * three queries that read, for one status, the Contrat_Achats, the Contrat_Ventes and the Contrats
 * rows. Each query builds ApiItemName/id/Segment and passes the item on to
 * GetListOnlyIfConnectedAndItemNotNull.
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
    ///DataStore pour les Statut_Contrats
    ///</summary>
    public class Statut_ContratDataStoreCloud : BaseDataStoreCloud<Statut_Contrat, Vue_Statut_Contrat_List>
    {
        ///<summary>
        ///Fonction pour le constructeur
        ///</summary>
        public Statut_ContratDataStoreCloud() : 
            base("Statut_Contrats", _ => _.Identifiant)
        {
        }

        public async Task<IEnumerable<Vue_Contrat_Achat_List>> GetContrat_AchatsAsync(Statut_Contrat item)
        {
            // A null item yields id 0 in the path. An item with Identifiant 9 yields
            // ApiItemName/9/Contrat_Achats.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Contrat_Achat_List>($"{this.ApiItemName}/{item?.Identifiant ?? 0}/Contrat_Achats", item, this);
        }

        public async Task<IEnumerable<Vue_Contrat_Vente_List>> GetContrat_VentesAsync(Statut_Contrat item)
        {
            // Same construction with the Contrat_Ventes segment and Vue_Contrat_Vente_List rows.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Contrat_Vente_List>($"{this.ApiItemName}/{item?.Identifiant ?? 0}/Contrat_Ventes", item, this);
        }

        public async Task<IEnumerable<Vue_Contrat_List>> GetContratsAsync(Statut_Contrat item)
        {
            // Same construction with the Contrats segment and Vue_Contrat_List rows.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Contrat_List>($"{this.ApiItemName}/{item?.Identifiant ?? 0}/Contrats", item, this);
        }
    }
}
