/*
 * Edits a Promo_Fournisseur_Cascade record through verification-wrapped fields, following the base
 * class's numbered initialization steps: load the article and supplier lookup lists, fill the
 * fields from the entity, then install validation rules. Articles holds the current article
 * selection, and Articles_Base keeps the selection loaded from storage; Articles_Added and
 * Articles_Removed are the difference between the two. SaveAsync adds or updates the entity and,
 * only when that succeeds, writes the article link rows from that difference. The import command
 * opens an import window for the chosen supplier and merges its checked rows into Articles.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
	public class Promo_Fournisseur_CascadeEditItemViewModel : ObservableEditItemViewModel<Entities.Promo_Fournisseur_Cascade>
	{
		/// <summary>
		/// The base receives a selector for the entity's identifier, the create and update title
		/// keys, and Libelle as the display label.
		/// </summary>
		public Promo_Fournisseur_CascadeEditItemViewModel(Entities.Promo_Fournisseur_Cascade item = null, string identifierFromAnotherModule = null)
			: base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Promo_Fournisseur_Cascade_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Promo_Fournisseur_Cascade_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
		{
			Identifiant = new();
			Libelle = new();
			RFL_Valeur = new();
			CPV_Valeur = new();
			RPP_Valeur = new();
			Date_Debut = new();
			Date_Fin = new();
			Fournisseur = new();
			Articles = new();
			EndConstructor();
		}

		#region Method
		public override async Task<IEnumerable<Entities_Lists.Vue_CHAT_List>?> GetChatListAsync(Entities.Promo_Fournisseur_Cascade? item)
		{
			return await DataAccessService.Current.CHATDataStore.GetChatsOfPromo_Fournisseur_CascadeAsync(item);
		}

		/// <summary>
		/// A null chat is ignored, and the method returns true in every case.
		/// </summary>
		public override bool SetForeignKeyChat(CHAT? chat, long identifier)
		{
			if (chat != null)
				chat.Promo_Fournisseur_Cascade = identifier;

			return true;
		}

		public override async Task<IEnumerable<Entities_Lists.Vue_FILE_LAPS_List>?> GetFile_LapsListAsync(Entities.Promo_Fournisseur_Cascade item)
		{
			return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfPromo_Fournisseur_CascadeAsync(item);
		}

		/// <summary>
		/// Unlike SetForeignKeyChat, this has no null check, so the caller must pass a non-null
		/// entity.
		/// </summary>
		public override void SetForeignKeyFile_Laps(FILE_LAPS chat, long identifier)
		{
			chat.Promo_Fournisseur_Cascade = identifier;
		}
		#endregion
		#region Properties
		[Reactive]
		public Verifications.VerificationField<long> Identifiant { get; set; } = null!;
		[Reactive]
		public Verifications.VerificationField<string?> Libelle { get; set; } = null!;
		[Reactive]
		public Verifications.VerificationField<double?> RFL_Valeur { get; set; } = null!;
		[Reactive]
		public Verifications.VerificationField<double?> CPV_Valeur { get; set; } = null!;
		[Reactive]
		public Verifications.VerificationField<double?> RPP_Valeur { get; set; } = null!;
		[Reactive]
		public Verifications.VerificationField<DateTime?> Date_Debut { get; set; } = null!;
		[Reactive]
		public Verifications.VerificationField<DateTime?> Date_Fin { get; set; } = null!;
		[Reactive]
		public Verifications.VerificationField<Vue_Fournisseur_List?> Fournisseur { get; set; } = null!;
		[Reactive]
		public Verifications.VerificationField<ObservableCollection<Vue_Article_List>?> Articles { get; set; } = null!;
		[Reactive]
		public List<Vue_Article_List> Articles_Base { get; set; } = new List<Vue_Article_List>();
		/// <summary>
		/// Both difference lists are rebuilt on every read, and a null side is treated as empty.
		/// For example, with Articles_Base {A, B} and Articles {B, C}, Articles_Removed is {A} and
		/// Articles_Added is {C}. Both collections take their entries from List_Articles, which
		/// lets Contains match them.
		/// </summary>
		public List<Vue_Article_List> Articles_Removed => (Articles_Base ?? new List<Vue_Article_List>()).Where(x => !(Articles?.Value ?? new ObservableCollection<Vue_Article_List>()).Contains(x)).ToList();
		public List<Vue_Article_List> Articles_Added => (Articles?.Value ?? new ObservableCollection<Vue_Article_List>()).Where(x => !(Articles_Base ?? new List<Vue_Article_List>()).Contains(x)).ToList();

		[Reactive]
		public List<Vue_Fournisseur_List> List_Fournisseur { get; set; } = null!;
		[Reactive]
		public List<Vue_Article_List> List_Articles { get; set; } = null!;

		public ReactiveUI.ReactiveCommand<object, Unit> Import_ArticleCommand { get; private set; } = null!;
		#endregion
		#region Méthodes
		/// <summary>
		/// Runs as async void behind the command. Without a selected supplier it shows a message
		/// and stops. The import window gets the supplier and the current article collection, and
		/// its rows are merged only when its Result is true.
		/// </summary>
		private async void Import_ArticleCommandAsync(object sender)
		{
			if (Fournisseur.Value == null)
			{
				MessageBoxService.Current.ShowMessageBoxInformation("Ce serait peut être pas mal de sélectionner un fournisseur avant, non?", true);
				return;
			}

			var window_import = Window_Displayer_Service.Current.Get<Import_CPVViewModel>(Window_Displayer_Service_Keys.Import_CPV, Tuple.Create(Fournisseur.Value, Articles.Value));
			if (window_import?.Result == true)
			{
				try
				{
					IsLoading = true;
					// Rows are matched by Identifiant. A checked row is added once, using the
					// List_Articles instance. An unchecked row that is present is removed, and
					// other rows are left untouched.
					foreach (var article_selected in window_import.List)
					{
						if (article_selected.Selected)
						{
							if (!Articles.Value.Any(arti => arti.Identifiant == article_selected.Item.Identifiant))
								Articles.Value.Add(this.List_Articles.FirstOrDefault(z => z.Identifiant == article_selected.Item.Identifiant));
						}
						else
						{
							if (Articles.Value.Any(arti => arti.Identifiant == article_selected.Item.Identifiant))
							{
								Articles_Removed.Add(this.List_Articles.FirstOrDefault(z => z.Identifiant == article_selected.Item.Identifiant));
								Articles.Value.Remove(this.List_Articles.FirstOrDefault(z => z.Identifiant == article_selected.Item.Identifiant));
							}
						}
					}
				}
				catch (Exception)
				{
				}
				finally
				{
					// Placed in finally, so the loading flag is cleared even when the loop throws.
					IsLoading = false;
				}
			}
		}

		private void InitializeImport_ArticleCommand()
		{
			Import_ArticleCommand = Command.Create<object>(Import_ArticleCommandAsync, this);
		}
		#endregion

		protected override void InitializeMoreCommands()
		{
			base.InitializeMoreCommands();
			InitializeImport_ArticleCommand();
		}

		public override async Task Initialize_0_LoadListsAsync()
		{
			await Task.Delay(0);
			// Both loads are registered as tasks rather than awaited here. Suppliers are filtered
			// to those that are not archived.
			this.AddLoadListTask(async () => List_Articles = (await DataAccessService.Current.ArticleDataStore.GetViewItemsAsync(false)).ToList());
			this.AddLoadListTask(async () => List_Fournisseur = (await DataAccessService.Current.FournisseurDataStore.GetViewItemsAsync(false))?.Where(f => !f.Archive)?.ToList());
		}

		public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Entities.Promo_Fournisseur_Cascade? item)
		{
			await Task.Delay(0);

			(await DataAccessService.Current.Promo_Fournisseur_Cascade_ArticleDataStore.GetItemsLeftAsync(item?.Identifiant ?? 0)).ToList().ForEach(x => Articles_Base.Add(List_Articles.FirstOrDefault(y => y.Identifiant == x.Article)));
			// Articles gets its own copy, so edits leave Articles_Base intact as the baseline for
			// the save diff.
			Articles.Value = new ObservableCollection<Vue_Article_List>(Articles_Base);

			Fournisseur.Value = List_Fournisseur.FirstOrDefault(x => x.Identifiant == (item?.Fournisseur ?? 0));
			// A supplier missing from the filtered list, such as an archived one, is fetched and
			// appended so the stored value can still be shown.
			if (Fournisseur.Value == null && item?.Fournisseur != null)
			{
				List_Fournisseur.Add(await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync(item?.Fournisseur ?? 0, false));
				Fournisseur.Value = List_Fournisseur.FirstOrDefault(x => x.Identifiant == (item?.Fournisseur ?? 0));
			}
		}

		public override async Task Initialize_5_VerificationRules(Promo_Fournisseur_Cascade? item)
		{
			await Task.Delay(0);

			Libelle.ResetVerificationRule(x => Verifications.String.NotEmptyOrWhitespace(x));
			Fournisseur.ResetVerificationRule(x => Verifications.Object.NotNull(x));

			// Each of the three values may be empty; otherwise it must lie between 0 and 100.
			CPV_Valeur.ResetVerificationRule(x => Verifications.Double.MustBeEmpty(x).OrBetween(x, 0, 100));
			RFL_Valeur.ResetVerificationRule(x => Verifications.Double.MustBeEmpty(x).OrBetween(x, 0, 100));
			RPP_Valeur.ResetVerificationRule(x => Verifications.Double.MustBeEmpty(x).OrBetween(x, 0, 100));

			// The two date rules read each other's value: both dates are required and the start
			// may not be after the end. Each field is also registered with the other through
			// AddTestAssocie.
			Date_Debut.ResetVerificationRule(x => Verifications.DateTimePicker.NotEmpty(x).AndInferiorOrEqual(x, Date_Fin.Value));
			Date_Debut.AddTestAssocie(Date_Fin);

			Date_Fin.ResetVerificationRule(x => Verifications.DateTimePicker.NotEmpty(x).AndSuperiorOrEqual(x, Date_Debut.Value));
			Date_Fin.AddTestAssocie(Date_Debut);
		}

		/// <summary>
		/// Item1 reports success, and Item2 is the saved entity's identifier, which the link rows
		/// use.
		/// </summary>
		public override async Task<Tuple<bool, long>> SaveAsync()
		{
			Tuple<bool, long> retour;

			if (IsEditing)
			{
				retour = await DataAccessService.Current.Promo_Fournisseur_CascadeDataStore.UpdateEntityAsync(toAddOrUpdate);
			}
			else
			{
				retour = await DataAccessService.Current.Promo_Fournisseur_CascadeDataStore.AddEntityAsync(toAddOrUpdate);
			}

			// Link rows are written only after the entity save succeeds, each built from an added
			// article and Item2. On creation, this means they receive the newly issued identifier.
			if (retour.Item1)
				await this.SaveCollectionMappedNNWithoutIdentifier_Entity(Articles_Added, Articles_Removed, DataAccessService.Current.Promo_Fournisseur_Cascade_ArticleDataStore, true, retour.Item2, x => new Entities.Promo_Fournisseur_Cascade_Article()
				{
					Article = x.Identifiant,
					Promo_Fournisseur_Cascade = retour.Item2,
				});
		
			return retour;
		}
	}
}
