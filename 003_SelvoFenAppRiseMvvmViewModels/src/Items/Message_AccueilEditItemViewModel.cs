/*
 * Edit form view model for a Message_Accueil entity, following the citation editor's pattern but
 * adding a link and start and end dates. The base receives the identifier and title selectors and
 * the create and update title keys. All seven fields are created before EndConstructor runs, and
 * verification rules are installed only on the two date fields. SaveAsync chooses between update
 * and add according to IsEditing.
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
	public class Message_AccueilEditItemViewModel : ObservableEditItemViewModel<Entities.Message_Accueil>
	{
		public Message_AccueilEditItemViewModel(Entities.Message_Accueil item = null, string identifierFromAnotherModule = null)
			: base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Message_Accueil_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Message_Accueil_Edit_Title_Update, x => x?.Titre, identifierFromAnotherModule)
		{
			Identifiant = new();
			Titre = new();
			Texte = new();
			Auteur = new();
			Link = new();
			Date_Debut = new();
			Date_Fin = new();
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

		[Reactive]
		public VerificationField<string> Link { get; set; }

		[Reactive]
		public VerificationField<DateTime> Date_Debut { get; set; }

		[Reactive]
		public VerificationField<DateTime> Date_Fin { get; set; }
		#endregion

		#region Initialisation

		public override async Task Initialize_5_VerificationRules(Entities.Message_Accueil item)
		{
			#region Initialize VerificationRules

			await Task.Delay(0);

			// Only the two DateTime fields get a rule, the NotEmpty check from
			// Verifications.DateTimePicker; Titre, Texte, Auteur and Link get no rule here.
			Date_Debut.ResetVerificationRule((x) => Verifications.DateTimePicker.NotEmpty(x));
			Date_Fin.ResetVerificationRule((x) => Verifications.DateTimePicker.NotEmpty(x));

			#endregion
		}

		#endregion

		#region Methods
		public override async Task<Tuple<bool, long>> SaveAsync()
		{
			// When editing, the existing entity is updated; otherwise it is added, and the store's
			// tuple is returned unchanged.
			if (IsEditing)
			{
				return await DataAccessService.Current.Message_AccueilDataStore.UpdateEntityAsync(toAddOrUpdate);
			}
			else
			{
				return await DataAccessService.Current.Message_AccueilDataStore.AddEntityAsync(toAddOrUpdate);
			}
		}
		#endregion
	}
}
