/*
 * Adds to the Enveloppe_Dollar_Avoir_Fournisseur store one query that lists the rows of an
 * envelope by its id.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
	public class Enveloppe_Dollar_Avoir_FournisseurDataStoreCloud : BaseDataStoreCloud<Enveloppe_Dollar_Avoir_Fournisseur, Vue_Enveloppe_Dollar_Avoir_Fournisseur_List>
	{
		public Enveloppe_Dollar_Avoir_FournisseurDataStoreCloud() : base("Enveloppe_Dollar_Avoir_Fournisseurs", (x) => x.Identifiant)
		{
		}
		public async Task<IEnumerable<Vue_Enveloppe_Dollar_Avoir_Fournisseur_List>> GetItemsOfEnveloppeAsync(long? identifiant)
		{
			// The id follows the Enveloppe segment; a null identifiant becomes 0, giving
			// "{ApiItemName}/Enveloppe/0".
			return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Enveloppe_Dollar_Avoir_Fournisseur_List>($"{ApiItemName}/Enveloppe/{identifiant??0}", this);
		}
	}
}
