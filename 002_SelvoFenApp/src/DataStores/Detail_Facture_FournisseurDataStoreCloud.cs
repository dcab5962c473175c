/*
 * Adds one lookup to the supplier invoice-line store: find the invoice line linked to a supplier
 * order line.
 */
namespace SelvoFen.App.DataStores
{
    using SelvoFen.Entities;
    using SelvoFen.Entities_Lists;
	using System.Collections.Generic;
	using System.Threading.Tasks;
using System;

public class Detail_Facture_FournisseurDataStoreCloud : BaseDataStoreCloud<Detail_Facture_Fournisseur, Vue_Detail_Facture_Fournisseur_List>
    {
        public Detail_Facture_FournisseurDataStoreCloud() : base("Detail_Facture_Fournisseurs", x => x.Identifiant)
        { }

public async Task<Vue_Detail_Facture_Fournisseur_List> GetItemWithDetailCommandeFournisseurAsync(long? identifiant)
		{
            // A null identifiant becomes 0 in the path (".../Detail_Commande_Fournisseur/0"). This
            // call uses the plain connected helper, so the nullable itself is not forwarded for a
            // null check.
            return await BaseDataStoreCloud.GetItemOnlyIfConnected<Vue_Detail_Facture_Fournisseur_List>(ApiItemName + "/Detail_Commande_Fournisseur/" + (identifiant).GetValueOrDefault().ToString(), this);
		}

   }
}
