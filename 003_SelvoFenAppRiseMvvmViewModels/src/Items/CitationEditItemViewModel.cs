/*
 * Edit form view model for a Citation entity. It gives the base class the identifier and title
 * selectors plus the create and update title resource keys, exposes each column as a
 * VerificationField, and saves through the citation data store.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using System;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
	public class CitationEditItemViewModel : ObservableEditItemViewModel<Entities.Citation>
	{
		public CitationEditItemViewModel(Entities.Citation item = null, string identifierFromAnotherModule = null)
			: base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Citation_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Citation_Edit_Title_Update, x => x?.Titre, identifierFromAnotherModule)
		{
			// All four fields are created before EndConstructor, so none of them is null when that
			// call runs.
			Identifiant = new();
			Titre = new();
			Texte = new();
			Auteur = new();
			EndConstructor();
		}

		#region Form fields
		[Reactive]
		public VerificationField<long> Identifiant { get; set; }

		[Reactive]
		public VerificationField<string> Titre { get; set; }

		[Reactive]
		public VerificationField<string> Texte { get; set; }

		[Reactive]
		public VerificationField<string> Auteur { get; set; }
		#endregion

		#region Initialisation

		public override async Task Initialize_5_VerificationRules(Entities.Citation item)
		{
			#region Initialize VerificationRules

			// No verification rules are set for these fields; the zero delay only gives the async
			// override something to await.
			await Task.Delay(0);

			#endregion
		}

		#endregion

		#region Methods
		public override async Task<Tuple<bool, long>> SaveAsync()
		{
			// IsEditing decides between updating and adding toAddOrUpdate; either way, the data
			// store's Tuple<bool, long> is returned unchanged.
			if (IsEditing)
			{
				return await DataAccessService.Current.CitationDataStore.UpdateEntityAsync(toAddOrUpdate);
			}
			else
			{
				return await DataAccessService.Current.CitationDataStore.AddEntityAsync(toAddOrUpdate);
			}
		}
		#endregion
	}
}
