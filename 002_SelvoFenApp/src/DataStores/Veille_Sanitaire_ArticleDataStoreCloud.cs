/*
 * Cloud data store for Veille_Sanitaire_Article rows on the NN base, given Veille_Sanitaire and
 * Article selectors instead of Identifiant.
 */
using Entities = SelvoFen.Entities;

namespace SelvoFen.App.DataStores
{
    public class Veille_Sanitaire_ArticleDataStoreCloud : BaseDataStoreCloudNN<Entities.Veille_Sanitaire_Article, Entities_Lists.Vue_Veille_Sanitaire_Article_List>
    {
			public Veille_Sanitaire_ArticleDataStoreCloud()
			: base("Veille_Sanitaire_Articles", x => x.Veille_Sanitaire, x => x.Article) { } //NOSONAR
		

	}
}
