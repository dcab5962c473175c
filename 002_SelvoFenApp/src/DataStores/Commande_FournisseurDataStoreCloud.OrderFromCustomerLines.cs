using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public partial class Commande_FournisseurDataStoreCloud
    {
        /// <summary>
        /// Creates a supplier order to the supplier of the purchase contract line, delivered on the
        /// delivery date of the first customer order line, and puts every customer order line in it
        /// against that purchase contract line. The new order's identifier is returned, 0 when it
        /// could not be added.
        /// </summary>
        public async Task<long> AddCommandeFromDemande_Or_Devis_Or_From_Contrat_AchatAsync(Vue_Detail_Contrat_Achat_List contrat_Achat, List<Vue_Detail_Commande_Client_List> lignes)
        {
            var commande = new Commande_Fournisseur
            {
                Fournisseur = contrat_Achat?.Fournisseur ?? 0,
                Date_Commande = DateTime.Today,
                Date_Livraison = lignes?.FirstOrDefault()?.MappedInformation_Date_Livraison_Commande_Client,
            };
            commande = await AddOrUpdateAsync(commande).ConfigureAwait(false);
            if (commande.Identifiant == 0)
                return 0;

            await AffecterLignesDansCommande_FournisseurAsync(commande, (lignes ?? new List<Vue_Detail_Commande_Client_List>()).Select(l => new Tuple<Vue_Detail_Contrat_Achat_List, Vue_Detail_Commande_Client_List>(contrat_Achat, l)).ToList()).ConfigureAwait(false);
            return commande.Identifiant;
        }
    }
}
