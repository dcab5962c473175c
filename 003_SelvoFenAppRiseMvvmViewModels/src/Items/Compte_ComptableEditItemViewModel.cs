/*
 * Edit view model for an accounting account: each entity field is wrapped in a verification field,
 * the grouping list is loaded for selection, the entity's grouping key is matched to an entry in
 * that list, validation rules are set, and saving adds or updates depending on editing mode. Step
 * 4 reads the list that step 0 loads, so that list must be filled first; on a null list,
 * FirstOrDefault throws.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using Compte_Comptable = SelvoFen.Entities.Compte_Comptable;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Compte_ComptableEditItemViewModel : ObservableEditItemViewModel<Compte_Comptable>
    {
        /// <summary>
        /// Both selectors handed to the base, for the identifier and the label, tolerate a null
        /// item through the null-conditional access.
        /// </summary>
        public Compte_ComptableEditItemViewModel(Compte_Comptable item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Compte_Comptable_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Compte_Comptable_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Numero_Compte = new();
            Libelle = new();
            IsAbonnement = new();
            Regroupement_Comptable = new();
            EndConstructor();
        }

		/// <summary>Property <c>Identifiant</c> </summary>
		[Reactive] public VerificationField<long> Identifiant { get; set; }
		/// <summary>Property <c>Numero_Compte</c> </summary>
		[Reactive] public VerificationField<string> Numero_Compte { get; set; }
		/// <summary>Property <c>Libelle</c> </summary>
		[Reactive] public VerificationField<string> Libelle { get; set; }
		/// <summary>Property <c>IsAbonnement</c> </summary>
		[Reactive] public VerificationField<bool> IsAbonnement { get; set; }

		/// <summary>Property <c>Regroupement_Comptable</c> </summary>
		[Reactive] public VerificationField<Vue_Regroupement_Comptable_List> Regroupement_Comptable { get; set; }
		/// <summary>List of all <c>List_Regroupement_Comptable</c> to choose from </summary>
		[Reactive] public List<Vue_Regroupement_Comptable_List> List_Regroupement_Comptable { get; set; }

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // The load is registered as a task rather than awaited here; it replaces the list with
            // a materialised copy of the store's view items.
            AddLoadListTask(async () => { List_Regroupement_Comptable = (await DataAccessService.Current.Regroupement_ComptableDataStore.GetViewItemsAsync(false)).ToList(); });
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Compte_Comptable item)
        {
            // With a key of 3, this picks the entry whose Identifiant is 3; a null item or no
            // match leaves the value null, which the NotNull rule then flags.
            Regroupement_Comptable.Value = List_Regroupement_Comptable.FirstOrDefault(rc => rc.Identifiant == item?.Regroupement_Comptable);
        }

        public override async Task Initialize_5_VerificationRules(Compte_Comptable item)
        {
            // Delay(0) completes at once and only gives this async method something to await.
            await Task.Delay(0);

            // Reset replaces any earlier rule, so repeated initialisation does not stack rules.
            Libelle.ResetVerificationRule(x => String.NotEmptyOrWhitespace(x).AndMaxSize(x, 255));
            Numero_Compte.ResetVerificationRule(x => String.NotEmptyOrWhitespace(x).AndMaxSize(x, 8));
            Regroupement_Comptable.ResetVerificationRule(x => Object.NotNull(x));
        }

		public override async Task<System.Tuple<bool, long>> SaveAsync()
		{
			// The store's result tuple is returned unchanged in both branches.
			if (IsEditing)
				return await DataAccessService.Current.Compte_ComptableDataStore.UpdateEntityAsync(toAddOrUpdate);
			else
				return await DataAccessService.Current.Compte_ComptableDataStore.AddEntityAsync(toAddOrUpdate);
		}
	}
}
