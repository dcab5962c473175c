/*
 * Wraps one row of the article/physico-chemical characteristic list view as a reactive item view
 * model for a data grid. The static GetItemsAsync and GetItemAsync read rows from the data store
 * and wrap each one in a new instance. Both constructors fetch the parent article editor from
 * ByPassService_WithReturn before calling EndConstructor. The overridden initialization steps load
 * the full characteristic list and then resolve the row's foreign key against that list into
 * Caracteristique_Physico_Chimiques. ToNewEntitySpecifics writes the selected characteristic's
 * identifier back into a list item.
 */
using DynamicData;
using FontAwesome.Sharp;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
	public class Article_Caracteristique_Physico_ChimiqueItemViewModel : ObservableItemViewModel<Vue_Article_Caracteristique_Physico_Chimique_List, Article_Caracteristique_Physico_Chimique>
	{
		#region Object editing
		/// <summary>
		/// Parent article editor taken from ByPassService_WithReturn under the MainPage key; both
		/// constructors assign it before EndConstructor, so it is already set when that call runs.
		/// </summary>
		private ArticleEditItemViewModel article_parent;

		#endregion

		#region Datagrid
		public static async Task<IEnumerable<Article_Caracteristique_Physico_ChimiqueItemViewModel>> GetItemsAsync()
		{
			IEnumerable<Vue_Article_Caracteristique_Physico_Chimique_List> viewItems = await DataAccessService.Current.Article_Caracteristique_Physico_ChimiqueDataStore.GetViewItemsAsync(false);

			// Select is deferred, so the view models are built only when the caller enumerates the
			// result, and each new enumeration builds a fresh set of instances.
			return viewItems.Select(x =>
			{
				return new Article_Caracteristique_Physico_ChimiqueItemViewModel(x);
			});
		}

		public static async Task<Article_Caracteristique_Physico_ChimiqueItemViewModel> GetItemAsync(long identifiant)
		{
			Vue_Article_Caracteristique_Physico_Chimique_List viewItem = await DataAccessService.Current.Article_Caracteristique_Physico_ChimiqueDataStore.GetViewItemAsync(identifiant, false);

			// An identifier with no matching row yields null rather than a view model wrapping
			// null.
			if (viewItem != null)
			{
				return new Article_Caracteristique_Physico_ChimiqueItemViewModel(viewItem);
			}

			return null;
		}

		/// <summary>
		/// Passes null to the base as the source row, for a view model that does not start from an
		/// existing list item.
		/// </summary>
		public Article_Caracteristique_Physico_ChimiqueItemViewModel()
		: base(null)
		{
			this.article_parent = ByPassService_WithReturn.Current.Get<ArticleEditItemViewModel>(ByPassService_WithReturn_Keys.MainPage);

			EndConstructor();
		}

		public Article_Caracteristique_Physico_ChimiqueItemViewModel(Vue_Article_Caracteristique_Physico_Chimique_List item)
		: base(item)
		{
			this.article_parent = ByPassService_WithReturn.Current.Get<ArticleEditItemViewModel>(ByPassService_WithReturn_Keys.MainPage);

			EndConstructor();
		}

		[Reactive]
		public long Identifiant { get; set; }

		[Reactive]
		public long? Caracteristique_Physico_Chimique { get; set; }

		[Reactive]
		public long? Article { get; set; }

		[Reactive]
		public double? Minimum { get; set; }

		[Reactive]
		public double? Moyenne { get; set; }

		[Reactive]
		public double? Maximum { get; set; }

		[Hide(true)]
		[Reactive]
		public Vue_Caracteristique_Physico_Chimique_List Caracteristique_Physico_Chimiques { get; set; }

		[Hide(true)]
		[Reactive]
		public List<Vue_Caracteristique_Physico_Chimique_List> ListCaracteristique_Physico_Chimique { get; set; }

		#endregion

		#region Initialisation

		public override async Task Initialize_0_LoadListsAsync()
		{
			#region Initialize Load List Service

			await base.Initialize_0_LoadListsAsync();

			// The characteristic list load is registered as a task rather than awaited here;
			// Initialize_1_FKAsync reads ListCaracteristique_Physico_Chimique, so the list must be
			// filled by then, or FirstOrDefault throws on a null list.
			AddLoadListTask(async () =>
			{
				ListCaracteristique_Physico_Chimique = (await DataAccessService.Current.Caracteristique_Physico_ChimiqueDataStore.GetViewItemsAsync(false)).ToList();
			});
			#endregion
		}

		public override async Task Initialize_1_FKAsync(Vue_Article_Caracteristique_Physico_Chimique_List item)
		{
			#region Initialize FK

			await base.Initialize_1_FKAsync(item);

			// Matches by identifier; with a null item, or a row whose characteristic key is null,
			// no long Identifiant compares equal, so the selection becomes null.
			this.Caracteristique_Physico_Chimiques = ListCaracteristique_Physico_Chimique.FirstOrDefault(x => x.Identifiant == item?.Caracteristique_Physico_Chimique);

			#endregion
		}

		public override async Task Initialize_2_NNAsync(Vue_Article_Caracteristique_Physico_Chimique_List item)
		{
			#region Initialize NN properties

			await base.Initialize_2_NNAsync(item);

			#endregion
		}

		public override async Task Initialize_3_WhenAnyAsync(Vue_Article_Caracteristique_Physico_Chimique_List item)
		{
			#region Initialize When Any Properties

			await base.Initialize_3_WhenAnyAsync(item);

			#endregion
		}

		public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Article_Caracteristique_Physico_Chimique_List item)
		{
			#region Initialize FromEntitySpecifics_AfterInitiateWhenAny

			await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);

			#endregion
		}

		#endregion

		#region Methods
		public override Vue_Article_Caracteristique_Physico_Chimique_List ToNewEntitySpecifics(Vue_Article_Caracteristique_Physico_Chimique_List item)
		{
			// Copies only the chosen characteristic's key onto the given item and returns that
			// same instance; when nothing is selected, the key is set to null.
			item.Caracteristique_Physico_Chimique = Caracteristique_Physico_Chimiques?.Identifiant;

			return item;
		}
		#endregion
	}
}
