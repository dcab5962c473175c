/*
 * Drives the create and update form for a Secteur_Prestataire record. The base
 * ObservableEditItemViewModel is given selectors for the record's Identifiant and Libelle, plus
 * the create and update title resource keys. This class contributes two reactive verification
 * fields and a Libelle rule. SaveAsync sends the base's toAddOrUpdate to the Secteur_Prestataire
 * data store, either as an update or as an add.
 */
using System;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using ReactiveUI;
using Splat;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.App.Enums;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Entities.Base;
using ReactiveUI.Fody.Helpers;
using SelvoFen.Entities_Lists;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
	public class Secteur_PrestataireEditItemViewModel : ObservableEditItemViewModel<Secteur_Prestataire>
	{
		public Secteur_PrestataireEditItemViewModel(Secteur_Prestataire item = null, string identifierFromAnotherModule = null)
			: base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Secteur_Prestataire_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Secteur_Prestataire_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
		{
			// Fields are created before EndConstructor is called, so they are non-null from that
			// point on.
			Identifiant = new();
			Libelle = new();
			EndConstructor();
		}



		[Reactive()] public VerificationField<System.Int64> Identifiant { get; set; }
		[Reactive()] public VerificationField<string> Libelle { get; set; }
		

		public override async Task Initialize_5_VerificationRules(Secteur_Prestataire item)
		{
			// The zero-length delay only satisfies the async signature; rule setup happens
			// synchronously.
			await Task.Delay(0);
			// Libelle must contain non-whitespace text of no more than 255 characters; Identifiant
			// is left without a rule.
			Libelle.ResetVerificationRule(x => { return Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 255); });
		}

		public override async Task<Tuple<bool, long>> SaveAsync()
		{
			// IsEditing decides between updating and adding; the data store's tuple becomes the
			// result.
			if (this.IsEditing)
			{
				return await DataAccessService.Current.Secteur_PrestataireDataStore.UpdateEntityAsync(toAddOrUpdate);
			}
			else
			{
				return await DataAccessService.Current.Secteur_PrestataireDataStore.AddEntityAsync(toAddOrUpdate);
			}
		}

	}
}
