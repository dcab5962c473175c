/*
 * Store for Budget_Articles whose base class takes two selectors, Budget and Article, rather than
 * one Identifiant key.
 */
using Splat;
using System.Reactive.Linq;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
	public class Budget_ArticleDataStoreCloud : BaseDataStoreCloudNN<Budget_Article, Vue_Budget_Article_List>
	{
		public Budget_ArticleDataStoreCloud() : base("Budget_Articles", (x) => x.Budget, (x) => x.Article)
		{
		}
	}
}
