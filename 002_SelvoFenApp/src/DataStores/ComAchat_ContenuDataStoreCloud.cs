/*
 * Cloud data store for ComAchat_Contenu entities keyed by Identifiant, adding nothing to the
 * generic base.
 */
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class ComAchat_ContenuDataStoreCloud : BaseDataStoreCloud<Entities.ComAchat_Contenu, Entities_Lists.Vue_ComAchat_Contenu_List>
    {
			public ComAchat_ContenuDataStoreCloud()
			: base("ComAchat_Contenus", x => x.Identifiant) { } //NOSONAR
		

	}
}
