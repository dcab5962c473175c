/*
 * Edits one Caracteristique_Physico_Chimique record. The constructor creates a verification field
 * for the identifier, both labels and both units. Initialize_5 requires the two labels to be
 * non-blank and at most 255 long. SaveAsync updates the entity held in toAddOrUpdate when
 * IsEditing is true and adds it otherwise. Unlike the category-linked view model, there is no list
 * to load and no key to copy before saving.
 */
using System;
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
	/// An EditItemViewModel related to the Caracteristique_Physico_ChimiqueEditItemViewModel, with :
	/// - It's item is Caracteristique_Physico_Chimique,
	/// - It can be cancelled or close,
	/// - It initiate the verifications rules associated to the Caracteristique_Physico_Chimique item,
	/// - It's Save() method save the Caracteristique_Physico_ChimiqueEditItemViewModel to the Database
	/// - It has got a view (<see cref="Caracteristique_Physico_ChimiqueEditItemWindow"/>) associated to it.
	/// </summary>
	public class Caracteristique_Physico_ChimiqueEditItemViewModel
		: SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base.ObservableEditItemViewModel<SelvoFen.Entities.Caracteristique_Physico_Chimique>
	{
		/// <summary>
		/// Both selectors passed to the base use ?., so the default null item gives null identifier
		/// and label values instead of throwing.
		/// </summary>
		public Caracteristique_Physico_ChimiqueEditItemViewModel(SelvoFen.Entities.Caracteristique_Physico_Chimique item = null, string identifierFromAnotherModule = null)
			: base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Caracteristique_Physico_Chimique_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Caracteristique_Physico_Chimique_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
		{
			// The fields must exist before the later initialization steps, because Initialize_5
			// calls ResetVerificationRule on Libelle and Libelle_En.
			Identifiant = new();
			Libelle = new();
			Libelle_En = new();
			Unite = new();
			Unite_En = new();
			EndConstructor();
		}

		#region Constructors

		#endregion Constructors
		

		#region Fields
		
		/// <summary>
		/// Each value sits in a VerificationField wrapper, and replacing a wrapper raises a change
		/// notification through RaiseAndSetIfChanged.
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

		private Verifications.VerificationField<string> _Unite_En;
		[Reactive]
		public Verifications.VerificationField<string> Unite_En { get { return _Unite_En; } set { this.RaiseAndSetIfChanged(ref _Unite_En, value); } }

		#endregion Fields
		

		#region Public methods

		#endregion Public methods
		

		#region Protected methods


		/// <summary>
		/// Awaiting Task.Delay(0) completes at once, so the rule setup runs synchronously inside
		/// the async override.
		/// </summary>
		public override async Task Initialize_5_VerificationRules(SelvoFen.Entities.Caracteristique_Physico_Chimique item)
		{
			await Task.Delay(0);
		
			// The labels must contain a non-whitespace character and be no longer than 255. Unite,
			// Unite_En and Identifiant stay without a rule, so they may be empty.
			Libelle.ResetVerificationRule(x => x.NotEmptyOrWhitespace().AndMaxSize(x, 255));
			Libelle_En.ResetVerificationRule(x => x.NotEmptyOrWhitespace().AndMaxSize(x, 255));
		}
		
		public override async Task<Tuple<bool, long>> SaveAsync()
		{
			// IsEditing picks between the data store's update and add. Either result tuple is
			// passed back unchanged.
			if (IsEditing)
				return await App.Services.DataAccessService.Current.Caracteristique_Physico_ChimiqueDataStore.UpdateEntityAsync(toAddOrUpdate);
			return await App.Services.DataAccessService.Current.Caracteristique_Physico_ChimiqueDataStore.AddEntityAsync(toAddOrUpdate);
		}

		#endregion Protected methods
	}
}
