using System;
using System.Threading.Tasks;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// Cette classe permet de manipuler dans le cloud les données de la table Generation_Factures_Facture
    /// </summary> 
    public class Generation_Factures_FactureDataStoreCloud : BaseDataStoreCloud<Generation_Factures_Facture, Vue_Generation_Factures_Facture_List>
    {
        /// <summary>
        /// Constructeur de la classe pour l'accès au datastore cloud
        /// </summary>
        public Generation_Factures_FactureDataStoreCloud() : base("Generation_Factures_Factures", x => x.Identifiant)
        {
        }

        /// <summary>
        /// Valide la facture côté comptabilité
        /// </summary>
        public async Task<Vue_Generation_Factures_Facture_List> SetValideComptableAsync(Generation_Factures_Facture item)
        {
            // The route carries the item's id, or 0 when the item is null; the null item is passed
            // to the helper too. The validated view is returned as the server sends it.
            return await GetItemOnlyIfConnectedAndItemNotNull<Vue_Generation_Factures_Facture_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/SetValideComptable", item, this);
        }
    }

}
