/*
 * Client-side store for the links between dollar envelopes and supplier invoices, with one lookup
 * of the links that belong to a given envelope.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities.Base;

namespace SelvoFen.App.DataStores
{
    public class Enveloppe_Dollar_Facture_FournisseurDataStoreCloud : BaseDataStoreCloud<SelvoFen.Entities.Enveloppe_Dollar_Facture_Fournisseur, Vue_Enveloppe_Dollar_Facture_Fournisseur_List>
    {
		public Enveloppe_Dollar_Facture_FournisseurDataStoreCloud() : base("Enveloppe_Dollar_Facture_Fournisseurs", x => x.Identifiant) { }
        /// <summary>
        /// A null identifiant becomes 0 through GetValueOrDefault, so the request goes to
        /// ApiItemName/Enveloppe/0 rather than being skipped.
        /// </summary>
        public async Task<IEnumerable<Vue_Enveloppe_Dollar_Facture_Fournisseur_List>> GetItemsOfEnveloppeAsync(long? identifiant)
        {
            return await GetListOnlyIfConnected<Vue_Enveloppe_Dollar_Facture_Fournisseur_List>(this.ApiItemName+"/Enveloppe/"+identifiant.GetValueOrDefault(), this);
        }
    }
}
