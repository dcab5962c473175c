/*
 * Loads five kinds of comparison results for an inventory into selectable binding lists, each with
 * a presence flag and a count, sets the validation rules for the label and depot fields, and saves
 * the inventory and then its content rows. Comparison loading only runs when the button flag is
 * set, and IsLoading is raised while it runs. Saving refuses an inventory whose Etat is true, then
 * adds or updates the entity. Only after that store call succeeds are the content rows saved, each
 * linked to the identifier it returned.
 */
using DynamicData;
using SelvoFen.Entities;
using SelvoFen.App.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using ReactiveUI;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using System.Windows;
using Splat;
using SelvoFen.Entities_Views;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
	public partial class InventaireEditItemViewModel : Base.ObservableEditItemViewModel<Inventaire>
	{
		#region Methodes

		#region Methodes d'initialisation

		/// <summary>
		/// When frombutton is false the method does nothing, so a call that omits it leaves every
		/// comparison list, flag and count unchanged.
		/// </summary>
		private async Task LoadComparaisonsAsync(Inventaire item, bool frombutton = false)
		{
			if (frombutton)
			{
				IsLoading = true;

				// IsLight chooses the _Light store query. A null result leaves the list null, and
				// the flag and count below then fall back to false and 0.
				Comparaison_Inventaire_ErrorLot = IsLight.Value
					? (await DataAccessService.Current.InventaireDataStore.GetComparaison_Inventaire_ErrorLot_Light(item))?.Select(x => new Selectable.SelectableObject<Comparaison_Inventaire_ErrorLot>(x)).AsBindingList()
					: (await DataAccessService.Current.InventaireDataStore.GetComparaison_Inventaire_ErrorLot(item))?.Select(x => new Selectable.SelectableObject<Comparaison_Inventaire_ErrorLot>(x)).AsBindingList();
				// Any and Count read the list just assigned, so a list of three rows gives true
				// and 3.
				IsComparaison_Inventaire_ErrorLot = (Comparaison_Inventaire_ErrorLot?.Any()).GetValueOrDefault(false);
				CountComparaison_Inventaire_ErrorLot = (Comparaison_Inventaire_ErrorLot?.Count()).GetValueOrDefault();

				Comparaison_Inventaire_ErrorAdresse = IsLight.Value
					? (await DataAccessService.Current.InventaireDataStore.GetComparaison_Inventaire_ErrorAdresse_Light(item))?.Select(x => new Selectable.SelectableObject<Comparaison_Inventaire_ErrorAdresse>(x)).AsBindingList()
					: (await DataAccessService.Current.InventaireDataStore.GetComparaison_Inventaire_ErrorAdresse(item))?.Select(x => new Selectable.SelectableObject<Comparaison_Inventaire_ErrorAdresse>(x)).AsBindingList();
				IsComparaison_Inventaire_ErrorAdresse = (Comparaison_Inventaire_ErrorAdresse?.Any()).GetValueOrDefault(false);
				CountComparaison_Inventaire_ErrorAdresse = (Comparaison_Inventaire_ErrorAdresse?.Count()).GetValueOrDefault();

				Comparaison_Inventaire_ErrorQuantite = IsLight.Value
					? (await DataAccessService.Current.InventaireDataStore.GetComparaison_Inventaire_ErrorQuantite_Light(item))?.Select(x => new Selectable.SelectableObject<Comparaison_Inventaire_ErrorQuantite>(x)).AsBindingList()
					: (await DataAccessService.Current.InventaireDataStore.GetComparaison_Inventaire_ErrorQuantite(item))?.Select(x => new Selectable.SelectableObject<Comparaison_Inventaire_ErrorQuantite>(x)).AsBindingList();
				IsComparaison_Inventaire_ErrorQuantite = (Comparaison_Inventaire_ErrorQuantite?.Any()).GetValueOrDefault(false);
				CountComparaison_Inventaire_ErrorQuantite = (Comparaison_Inventaire_ErrorQuantite?.Count()).GetValueOrDefault();

				// In light mode the list of pallets that no longer exist and the list of new
				// pallets are set to empty lists without querying the store, so their flags become
				// false and their counts 0.
				Comparaison_Inventaire_ErrorPalettePlusExistante = IsLight.Value
					? new BindingList<Selectable.SelectableObject<Comparaison_Inventaire_ErrorPalettePlusExistante>>()
					: (await DataAccessService.Current.InventaireDataStore.GetComparaison_Inventaire_ErrorPalettePlusExistante(item))?.Select(x => new Selectable.SelectableObject<Comparaison_Inventaire_ErrorPalettePlusExistante>(x)).AsBindingList();
				IsComparaison_Inventaire_ErrorPalettePlusExistante = (Comparaison_Inventaire_ErrorPalettePlusExistante?.Any()).GetValueOrDefault(false);
				CountComparaison_Inventaire_ErrorPalettePlusExistante = (Comparaison_Inventaire_ErrorPalettePlusExistante?.Count()).GetValueOrDefault();

				Comparaison_Inventaire_ErrorNouvellePalette = IsLight.Value
					? new BindingList<Selectable.SelectableObject<Comparaison_Inventaire_ErrorNouvellePalette>>()
					: (await DataAccessService.Current.InventaireDataStore.GetComparaison_Inventaire_ErrorNouvellePalette(item))?.Select(x => new Selectable.SelectableObject<Comparaison_Inventaire_ErrorNouvellePalette>(x)).AsBindingList();
				IsComparaison_Inventaire_ErrorNouvellePalette = (Comparaison_Inventaire_ErrorNouvellePalette?.Any()).GetValueOrDefault(false);
				CountComparaison_Inventaire_ErrorNouvellePalette = (Comparaison_Inventaire_ErrorNouvellePalette?.Count()).GetValueOrDefault();

				IsLoading = false;
			}
		}

		#endregion

		#region Others

		public override async Task Initialize_5_VerificationRules(Inventaire item)
		{
			// Awaiting a zero delay gives this async override an await; the rules themselves are
			// set synchronously.
			await Task.Delay(0);

			#region Colonne Libelle

			// The label must be neither empty nor whitespace, and it is also limited to 60
			// characters through AndMaxSize.
			Libelle.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 60));

			#endregion

			#region Colonne Depot

			// The only rule for Depot is that it is not null.
			Depot.ResetVerificationRule(x => Verifications.Object.NotNull(x));

			#endregion
		}

		public override async Task<Tuple<bool, long>> SaveAsync()
		{
			// An inventory whose Etat is true counts as validated and cannot be saved. A null
			// AssociatedItem or a null Etat lets the save go ahead.
			if (AssociatedItem?.Etat.GetValueOrDefault() == true)
			{
				MessageBoxService.Current.ShowMessageBoxInformation("Impossible de modifier l'inventaire car il a été validé", true);
				// The pair false and -1 marks a save refused before any store call.
				return new Tuple<bool, long>(false, -1);
			}

			// IsEditing decides between an update and an add of toAddOrUpdate. Item1 of the result
			// is the success flag and Item2 the identifier used below.
			var retour = IsEditing
				? await DataAccessService.Current.InventaireDataStore.UpdateEntityAsync(toAddOrUpdate)
				: await DataAccessService.Current.InventaireDataStore.AddEntityAsync(toAddOrUpdate);

			if (retour.Item1)
			{
				// New rows, with Identifiant 0, and removed rows that already have a nonzero
				// Identifiant go to the shared helper with the content data store. The lambda sets
				// each handled row's Inventaire to the saved identifier, Item2.
				await SaveCollectionMappedNNWithIdentifier_Entity<Inventaire_Contenu, Vue_Inventaire_Contenu_List>(
					Inventaire_Contenus.Where(x => x.Identifiant == 0),
					new BindingList<Vue_Inventaire_Contenu_List>(),
					Inventaire_Contenus_Removed.Where(x => x.Identifiant != 0),
					DataAccessService.Current.Inventaire_ContenuDataStore,
					x => x.Inventaire = retour.Item2);
			}

			// The store's tuple is returned as is; the outcome of the content save is not folded
			// into it.
			return retour;
		}

		#endregion

		#endregion
	}
}
