/*
 * Backs a create-or-edit form for a Sous_Sous_Categorie, holding its fields as VerificationField
 * wrappers and saving through the Sous_Sous_Categorie data store. The load step fetches the
 * sub-category and category view lists. The entity step then picks the current sub-category, and
 * its parent category, from those lists. A subscription narrows the sub-category choices to the
 * chosen category. Libelle, Categorie and Sous_Categorie get verification rules, and SaveAsync
 * updates when IsEditing is set and adds otherwise.
 */
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using System.Windows.Controls;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Sous_Sous_CategorieEditItemViewModel : ObservableEditItemViewModel<Sous_Sous_Categorie>
    {
        /// <summary>
        /// The base receives the identifier and label selectors, both null-tolerant through ?.,
        /// plus the create and update title keys and the pass-through identifierFromAnotherModule.
        /// </summary>
        public Sous_Sous_CategorieEditItemViewModel(Sous_Sous_Categorie item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Sous_Sous_Categorie_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Sous_Sous_Categorie_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            Sous_Categorie = new();
            Categorie = new();
            EndConstructor();
        }

		[Reactive] public VerificationField<long> Identifiant { get; set; }
		[Reactive] public VerificationField<string> Libelle { get; set; }
		

        [Reactive] public VerificationField<Vue_Sous_Categorie_List> Sous_Categorie { get; set; }
		[Reactive] public VerificationField<Vue_Categorie_List> Categorie { get; set; }
		

        /// <summary>
        /// Full sub-category list, never narrowed; List_Sous_Categorie is the filtered list offered
        /// for the chosen category.
        /// </summary>
        [Reactive] public List<Vue_Sous_Categorie_List> List_Sous_Categorie_Unfiltered { get; set; }
		[Reactive] public List<Vue_Sous_Categorie_List> List_Sous_Categorie { get; set; }
		[Reactive] public List<Vue_Categorie_List> List_Categorie { get; set; }
		

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
			
			AddLoadListTask(async () =>
			{
				List_Sous_Categorie_Unfiltered = (await DataAccessService.Current.Sous_CategorieDataStore.GetViewItemsAsync(false)).ToList();
				// Both properties start as the same instance; the filter subscription later swaps
				// List_Sous_Categorie for a new list, leaving the unfiltered one whole.
				List_Sous_Categorie = List_Sous_Categorie_Unfiltered;
			});
			AddLoadListTask(async () =>
			{
				List_Categorie = (await DataAccessService.Current.CategorieDataStore.GetViewItemsAsync(false)).ToList();
			});
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Sous_Sous_Categorie item)
        {
            await Task.Delay(0);

			// Needs List_Sous_Categorie_Unfiltered already loaded, since FirstOrDefault on a null
			// list throws; with a null item no entry matches and the value stays null.
			Sous_Categorie.Value = List_Sous_Categorie_Unfiltered.FirstOrDefault(x => item?.Sous_Categorie == x.Identifiant);
			// The category is derived from the chosen sub-category: a sub-category whose Categorie
			// is 4 selects the category with Identifiant 4.
			Categorie.Value = List_Categorie.FirstOrDefault(x => Sous_Categorie?.Value?.Categorie == x.Identifiant);
			
            // Each change of Categorie.Value rebuilds List_Sous_Categorie: with Identifiant 4 only
            // entries whose Categorie is 4 remain, and a null category filters on 0.
            this.WhenAnyValue(x => x.Categorie.Value).Subscribe(x => List_Sous_Categorie = (List_Sous_Categorie_Unfiltered ?? new List<Vue_Sous_Categorie_List>()).Where(y => y?.Categorie == (x?.Identifiant ?? 0)).ToList());
        }

        public override async Task Initialize_5_VerificationRules(Sous_Sous_Categorie item)
        {
            await Task.Delay(0);

			Libelle.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
			// Both a category and a sub-category must be chosen.
			Categorie.ResetVerificationRule(x => Verifications.Object.NotNull(x));
			Sous_Categorie.ResetVerificationRule(x=> Verifications.Object.NotNull(x));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            if (IsEditing)
            {
                // toAddOrUpdate and IsEditing come from the base class, and the store's tuple is
                // returned as is.
                return await DataAccessService.Current.Sous_Sous_CategorieDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                return await DataAccessService.Current.Sous_Sous_CategorieDataStore.AddEntityAsync(toAddOrUpdate);
            }
        }

    }
}
