/*
 * Edits one Caracteristique record through verification fields. The constructor creates one field
 * per editable value. Initialize_0_LoadListsAsync registers a task that loads the category list,
 * Initialize_4 picks the category whose key matches the entity, and Initialize_5 sets the rules
 * each field must pass. SaveAsync copies the chosen category's key onto toAddOrUpdate. It then
 * updates that entity when IsEditing is true and adds it otherwise, returning the data store's
 * tuple. The category lookup in step 4 needs the list filled by the step 0 task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SelvoFen.App.Services;
using Telerik.Windows.Controls.GridView;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using ReactiveUI.Fody.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Attributes;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using ReactiveUI;
using Splat;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
	/// <summary>
	/// An EditItemViewModel related to the CaracteristiqueEditItemViewModel, with :
	/// - It's item is Caracteristique,
	/// - It can be cancelled or close,
	/// - It initiate the verifications rules associated to the Caracteristique item,
	/// - It's Save() method save the CaracteristiqueEditItemViewModel to the Database
	/// - It has got a view (<see cref="CaracteristiqueEditItemWindow"/>) associated to it.
	/// </summary>
	public class CaracteristiqueEditItemViewModel
		: SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base.ObservableEditItemViewModel<SelvoFen.Entities.Caracteristique>
	{
		/// <summary>
		/// The base constructor gets two selectors, one reading Identifiant and one reading
		/// Libelle, plus the create and update title keys. Both selectors use ?., so the default
		/// null item gives null instead of throwing.
		/// </summary>
		public CaracteristiqueEditItemViewModel(SelvoFen.Entities.Caracteristique item = null, string identifierFromAnotherModule = null)
			: base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Caracteristique_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Caracteristique_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
		{
			// Every field is created here, so the later Initialize_ steps can call Value and
			// ResetVerificationRule on them without hitting null.
			Identifiant = new();
			Libelle = new();
			Libelle_En = new();
			Unite = new();
			Categorie_Caracteristique = new();
			EndConstructor();
		}

		#region Constructors

		#endregion Constructors
		

		#region Fields
		
		/// <summary>
		/// Each value is wrapped in a VerificationField whose Value carries the data and whose rule
		/// is set in Initialize_5_VerificationRules. Replacing a wrapper goes through
		/// RaiseAndSetIfChanged, which notifies bindings.
		/// </summary>
		private Verifications.VerificationField<long> _Identifiant;
		[Reactive]
		public Verifications.VerificationField<long> Identifiant { get { return _Identifiant; } set { this.RaiseAndSetIfChanged(ref _Identifiant, value); } }

		private Verifications.VerificationField<string> _Libelle;
		[Reactive]
		public Verifications.VerificationField<string> Libelle { get { return _Libelle; } set { this.RaiseAndSetIfChanged(ref _Libelle, value); } }

		private Verifications.VerificationField<string> _Libelle_En;
		[Reactive]
		public Verifications.VerificationField<string> Libelle_En { get { return _Libelle_En; } set { this.RaiseAndSetIfChanged(ref _Libelle_En, value); } }

		private Verifications.VerificationField<string> _Unite;
		[Reactive]
		public Verifications.VerificationField<string> Unite { get { return _Unite; } set { this.RaiseAndSetIfChanged(ref _Unite, value); } }

		/// <summary>
		/// Holds a whole list row, not a key; SaveAsync turns it into the entity's numeric
		/// Categorie_Caracteristique.
		/// </summary>
		private Verifications.VerificationField<Vue_Categorie_Caracteristique_List> _Categorie_Caracteristique;
		[Reactive]
		public Verifications.VerificationField<Vue_Categorie_Caracteristique_List> Categorie_Caracteristique { get { return _Categorie_Caracteristique; } set { this.RaiseAndSetIfChanged(ref _Categorie_Caracteristique, value); } }

		private List<SelvoFen.Entities_Lists.Vue_Categorie_Caracteristique_List> _List_Categorie_Caracteristique;
		/// <summary>
		/// A list that can be used to feed a combo box for the List_Categorie_Caracteristique
		/// </summary>
		[Reactive]
		public List<SelvoFen.Entities_Lists.Vue_Categorie_Caracteristique_List> List_Categorie_Caracteristique { get { return _List_Categorie_Caracteristique; } set { this.RaiseAndSetIfChanged(ref _List_Categorie_Caracteristique, value); } }

		#endregion Fields
		


		#region Public methods
		public override async Task Initialize_0_LoadListsAsync()
		{
			// Runs the base step first, then registers this view model's own load as a task
			// instead of awaiting it inline.
			await base.Initialize_0_LoadListsAsync();

			AddLoadListTask(
				async () =>
				{
					// ToList materializes the result, so the combo box and the lookup in
					// Initialize_4 use the same list instance.
					List_Categorie_Caracteristique = (await App.Services.DataAccessService.Current.Categorie_CaracteristiqueDataStore.GetViewItemsAsync(false)).ToList();
				});
		}

		public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Caracteristique item)
		{
			// Awaits an already completed task, so the body runs synchronously while keeping the
			// async override.
			await Task.Delay(0);
			// If the entity has category 7, the row with Identifiant 7 is selected. With a null
			// item the comparison is against null and never matches, so Value stays null and the
			// NotNull rule fails. A null list makes FirstOrDefault throw.
			Categorie_Caracteristique.Value = List_Categorie_Caracteristique.FirstOrDefault(x => x.Identifiant == item?.Categorie_Caracteristique);
		}
		#endregion Public methods

		
		#region Protected methods


		public override async Task Initialize_5_VerificationRules(SelvoFen.Entities.Caracteristique item)
		{
			await Task.Delay(0);
		
			// A label passes only if it has a non-whitespace character and is at most 255 long.
			// Unite and Identifiant get no rule.
			Libelle.ResetVerificationRule(x => x.NotEmptyOrWhitespace().AndMaxSize(x, 255));
			Libelle_En.ResetVerificationRule(x => x.NotEmptyOrWhitespace().AndMaxSize(x, 255));
			Categorie_Caracteristique.ResetVerificationRule(x => x.NotNull());
		}
		
		public override async Task<Tuple<bool, long>> SaveAsync()
		{
			// With no category chosen, the key written is 0 rather than null.
			toAddOrUpdate.Categorie_Caracteristique = Categorie_Caracteristique.Value?.Identifiant ?? 0;
			if (IsEditing)
				return await App.Services.DataAccessService.Current.CaracteristiqueDataStore.UpdateEntityAsync(toAddOrUpdate);
			return await App.Services.DataAccessService.Current.CaracteristiqueDataStore.AddEntityAsync(toAddOrUpdate);
		}

		#endregion Protected methods
	}
}
