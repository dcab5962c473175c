/*
 * Wraps one article-to-article row from Vue_Article_Article_List as an editable item whose
 * associated article is picked from a list. Loading queues a task that fills ListArticle_Associes
 * with candidate articles. The foreign-key step then looks up the row's Article_Associe in that
 * list, so it depends on the list having been filled first. When a new entity is built, the chosen
 * article's identifier is copied back onto the row.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using ReactiveUI.Fody.Helpers;
using SelvoFen.Entities.Base;
using SelvoFen.Attributes;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
	public class Article_ArticleItemViewModel: ObservableItemViewModel<Vue_Article_Article_List, Article_Article>
	{
		public Article_ArticleItemViewModel(): base(null)
		{
			EndConstructor();
		}

		public Article_ArticleItemViewModel(Vue_Article_Article_List item): base(item)
		{
			EndConstructor();
		}

		[Reactive] public long Identifiant { get; set; }
		[Reactive] public long Article_Marchandise { get; set; }
		[Reactive] public long Article_Associe { get; set; }
		[Reactive] public double? Quantite { get; set; }
		[Reactive] public double? Prix { get; set; }
		[Reactive] public string MappedInformation_Article_Associe { get; set; }
		[Reactive] public string MappedInformation_Article_Marchandise { get; set; }
		[Reactive] [Hide(true)] public Vue_Article_List Article_Associes { get; set; }
		[Reactive] [Hide(true)] public List<Vue_Article_List> ListArticle_Associes { get; set; }

		public override async Task Initialize_0_LoadListsAsync()
		{
			await base.Initialize_0_LoadListsAsync();

			// Only registers the fetch; the list is filled when the queued task runs.
			AddLoadListTask(async () =>
			{
				var articles = await DataAccessService.Current.ArticleDataStore.GetViewItemsAsync(false);
				// Only articles flagged IsNotMarchandise are offered as associated articles.
				ListArticle_Associes = articles.Where(x => x.IsNotMarchandise).ToList();
			});
		}

		public override async Task Initialize_1_FKAsync(Vue_Article_Article_List item)
		{
			await base.Initialize_1_FKAsync(item);

			// A null item gives key 0, and an identifier with no match leaves Article_Associes
			// null.
			Article_Associes = ListArticle_Associes.FirstOrDefault(x => x.Identifiant == (item?.Article_Associe ?? 0));
		}

		public override async Task Initialize_2_NNAsync(Vue_Article_Article_List item)
		{
			await base.Initialize_2_NNAsync(item);
		}

		public override async Task Initialize_3_WhenAnyAsync(Vue_Article_Article_List item)
		{
			await base.Initialize_3_WhenAnyAsync(item);
		}

		public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Article_Article_List item)
		{
			await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
		}

		public override Vue_Article_Article_List ToNewEntitySpecifics(Vue_Article_Article_List item)
		{
			// With no article chosen this writes 0, the same key the lookup uses for a null item.
			item.Article_Associe = Article_Associes?.Identifiant ?? 0;

			return item;
		}
	}
}
