/*
 * Fills a sales-contract detail line from an article and builds its list of purchase-contract
 * details. ImportContratAchtAssocie picks the article, loads its values and purchase contracts,
 * imports prices, departments and grouping, then recalculates. LoadListDetailContratAchat fills
 * ListDetail_Contrat_Achat for the article and the contract's client and selects the entry
 * matching Detail_Contrat_Achat.
 */
using DynamicData.Kernel;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Subjects;
using System.Threading.Tasks;

using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Extensions;

using ReactiveUI;
using ReactiveUI.Fody.Helpers;

using SocketMobile.Capture;

using Telerik.Windows.Data;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
	public partial class Detail_Contrat_VenteItemViewModel : BaseDetailItemViewModel<Vue_Detail_Contrat_Vente_List, Detail_Contrat_Vente>
	{
		public async Task ImportContratAchtAssocie(Vue_Article_List_Light article = null)
		{
			Vue_Article_List temp_article_full = null;

			// The constructor article is used only for a new line (Identifiant 0) with no
			// Libelle_Long; otherwise the article is reloaded, and a null article asks the store
			// for Identifiant 0.
			if (this.Identifiant == 0 && string.IsNullOrEmpty(this.Libelle_Long) && this.ArticleFullFromConstructor != null)
			{
				if (this.ArticleFullFromConstructor != null && temp_article_full == null)
				{
					temp_article_full = this.ArticleFullFromConstructor;
				}
			}
			else
			{
				temp_article_full = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(article?.Identifiant ?? 0).ConfigureAwait(true);
			}

			await this.LoadValuesOfArticle(temp_article_full).ConfigureAwait(true);

			await this.ReloadContrats_AchatsAsync(article).ConfigureAwait(true);




			// A missing associated contract counts as not imported, so price and FAF are still
			// imported.
			if (!(this.contratAssocie?.IsImportedFromAlta ?? false))
			{
				await this.ImportPrix_Achat().ConfigureAwait(true);
				await this.ImportFAF().ConfigureAwait(true);
			}
			else
			{
				this.Prix_Achat = 0;
				this.Marge = 0;
			}


			await this.ImportDepartement_ClientAsync().ConfigureAwait(true);
			await this.ImportDepartement_Depot().ConfigureAwait(true);
			await this.ImportRegroupement_Appro().ConfigureAwait(true);
			await this.LoadTranchesSimilairePremiereLigne().ConfigureAwait(true);

			this.PreviousArticles_Selected = this.Articles_Selected;

			// si on importe pas depuis gnrateur de tarif on recalcul
			if (!this.fromtarifgenerator)
			{
				await this.Recalcul_AllAsync().ConfigureAwait(true);

				// Other lines of the associated contract are also recalculated when their selected
				// article has the same non-null Libelle_Long as this line's.
				this.contratAssocie?.Details_Version1?.Value?.Where(
					x => x.Articles_Selected?.Libelle_Long != null
					&& this.Articles_Selected?.Libelle_Long != null
					&& x.Articles_Selected.Libelle_Long == this.Articles_Selected.Libelle_Long)?.ForEachAsync_Securise(async x =>
						{
							await x.Recalcul_AllAsync().ConfigureAwait(true);
						});
			}
		}

		public async Task LoadListDetailContratAchat(Vue_Article_List_Light articleAssocie = null)
		{
			// Only a depot whose Direct is explicitly false gives an empty list; a missing
			// contract or depot still queries the store.
			if (this.contratAssocie?.Depot?.Value?.Direct != false)
			{
				this.ListDetail_Contrat_Achat = (await DataAccessService.Current.Detail_Contrat_AchatDataStore
												.GetItemsWithArticle_LightAndClientAsync(articleAssocie?.Identifiant ?? 0, this.contratAssocie?.Client?.Value?.Identifiant ?? 0).ConfigureAwait(true)).ToList();
			}
			else
			{
				this.ListDetail_Contrat_Achat = new List<Vue_Detail_Contrat_Achat_List_Light>();
			}

			// Adds the stored purchase detail when the query did not return it, so the selection
			// below can find it.
			if (this.Detail_Contrat_Achat != null && !this.ListDetail_Contrat_Achat.Any(det => det.Identifiant == this.Detail_Contrat_Achat))
			{
				this.ListDetail_Contrat_Achat.Add(await DataAccessService.Current.Detail_Contrat_AchatDataStore.GetLightItemAsync(this.Detail_Contrat_Achat.GetValueOrDefault()).ConfigureAwait(true));
			}

			// With no stored Detail_Contrat_Achat, GetValueOrDefault gives 0, so only an entry
			// with Identifiant 0 would be selected.
			this.Detail_Contrat_Achat_Selected = this.ListDetail_Contrat_Achat.FirstOrDefault(y => y.Identifiant == this.Detail_Contrat_Achat.GetValueOrDefault());
		}

		
	}
}
