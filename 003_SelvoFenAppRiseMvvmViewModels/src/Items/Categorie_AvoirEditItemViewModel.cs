/*
 * Provides the edit form model for one Categorie_Avoir record, holding each editable property as a
 * reactive verification field. The constructor hands the base class an identifier selector, a
 * label selector and the title keys for create and update. It then creates every field before
 * calling EndConstructor. Validation rules are attached only to Libelle and Coefficient. Saving
 * sends the base's toAddOrUpdate to the Categorie_Avoir data store, as an update or an add
 * depending on IsEditing.
 */
using System;
using System.Threading.Tasks;

using ReactiveUI;
using ReactiveUI.Fody.Helpers;

using DynamicData;
using DynamicData.Binding;

using Splat;

using SelvoFen.App.Services;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
	public class Categorie_AvoirEditItemViewModel
		: ObservableEditItemViewModel<Categorie_Avoir>
	{
		/// <summary>
		/// The item may be null; both selectors use ?. so a missing item yields null rather than
		/// throwing.
		/// </summary>
		public Categorie_AvoirEditItemViewModel(Categorie_Avoir item = null, string identifierFromAnotherModule = null)
			: base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Categorie_Avoir_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Categorie_Avoir_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
		{
			Identifiant = new();
			Libelle = new();
			Imputation_Client = new();
			Imputation_Fournisseur = new();
			Imputation_Transporteur = new();
			Imputation_SELLEVIO = new();
			Imputation_SELLEVIO_Entrepot = new();
			Imputation_SELLEVIO_Logistique = new();
			Imputation_SELLEVIO_Achat = new();
			Imputation_SELLEVIO_ADV = new();
			Imputation_SELLEVIO_Commerce = new();
			Coefficient = new();
			// Runs only after every field is assigned, so that step never sees a null field.
			EndConstructor();
		}

		#region Champs observables

		[Reactive]
		public Verifications.VerificationField<long> Identifiant
		{
			get;
			set;
		}

		[Reactive]
		public Verifications.VerificationField<string> Libelle
		{
			get;
			set;
		}

		[Reactive]
		public Verifications.VerificationField<bool> Imputation_Client
		{
			get;
			set;
		}

		[Reactive]
		public Verifications.VerificationField<bool> Imputation_Fournisseur
		{
			get;
			set;
		}

		[Reactive]
		public Verifications.VerificationField<bool> Imputation_Transporteur
		{
			get;
			set;
		}

		[Reactive]
		public Verifications.VerificationField<bool> Imputation_SELLEVIO
		{
			get;
			set;
		}

		[Reactive]
		public Verifications.VerificationField<bool> Imputation_SELLEVIO_Entrepot
		{
			get;
			set;
		}

		[Reactive]
		public Verifications.VerificationField<bool> Imputation_SELLEVIO_Logistique
		{
			get;
			set;
		}

		[Reactive]
		public Verifications.VerificationField<bool> Imputation_SELLEVIO_Achat
		{
			get;
			set;
		}

		[Reactive]
		public Verifications.VerificationField<bool> Imputation_SELLEVIO_ADV
		{
			get;
			set;
		}

		[Reactive]
		public Verifications.VerificationField<bool> Imputation_SELLEVIO_Commerce
		{
			get;
			set;
		}

		[Reactive]
		public Verifications.VerificationField<double> Coefficient
		{
			get;
			set;
		}

		#endregion


		
		#region Initialization
		
		public override async Task Initialize_5_VerificationRules(Categorie_Avoir item)
		{
			// Awaiting an already completed task lets the override stay async, and the rule setup
			// then continues synchronously.
			await Task.Delay(0);

			// Libelle must not be empty or only whitespace, and that result is combined with a 255
			// character limit.
			this.Libelle
				.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));

			// Coefficient only has to be non-empty; Identifiant and the Imputation flags get no
			// rule here.
			this.Coefficient
				.ResetVerificationRule(x => Verifications.Double.NotEmpty(x));
		}
		
		#endregion


		#region Enregistrement
		
		/// <summary>
		/// The data store's result tuple is returned unchanged from whichever branch runs.
		/// </summary>
		public override async Task<Tuple<bool, long>> SaveAsync()
		{
			if (this.IsEditing)
			{
				return await DataAccessService.Current.Categorie_AvoirDataStore.UpdateEntityAsync(this.toAddOrUpdate);
			}
			else
			{
				return await DataAccessService.Current.Categorie_AvoirDataStore.AddEntityAsync(this.toAddOrUpdate);
			}
		}

		#endregion
	}
}
