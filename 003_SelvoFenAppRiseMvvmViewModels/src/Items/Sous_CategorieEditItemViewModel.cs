/*
 * Edits one Sous_Categorie record, which refers to a parent category by its identifier.
 * Initialize_0_LoadListsAsync queues a load of the category view list into List_Categorie.
 * Initialize_4 then selects the entry that matches the entity's Categorie id. Initialize_5
 * requires a non-empty label of at most 255 characters and a chosen category. SaveAsync writes the
 * chosen category's id back into toAddOrUpdate and sends it to the Sous_Categorie store, updating
 * or adding according to IsEditing.
 */
#region UsingDirectives

using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;

using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;

using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using System;

#endregion

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Sous_CategorieEditItemViewModel
        : ObservableEditItemViewModel<Sous_Categorie>
    {
        public Sous_CategorieEditItemViewModel(Sous_Categorie item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Sous_Categorie_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Sous_Categorie_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            // Categorie holds a selected list entry, not a raw id; SaveAsync turns it back into an
            // id.
            Categorie = new();
            EndConstructor();
        }

        #region VariablesLocales


        #endregion

        #region Proprietes


        #region Proprietes_Donnees

        [Reactive]
        public VerificationField<long> Identifiant { get; set; }

        [Reactive]
        public VerificationField<string> Libelle { get; set; }

        [Reactive]
        public VerificationField<Vue_Categorie_List> Categorie { get; set; }

        /// <summary>
        /// Options for the category choice, filled by the task queued in
        /// Initialize_0_LoadListsAsync.
        /// </summary>
        [Reactive]
        public List<Vue_Categorie_List> List_Categorie { get; set; }

        #endregion

        #endregion

        #region Methodes

        #region InitializationAsync

        public override async Task Initialize_0_LoadListsAsync()
        {
            // The base loading is awaited before this class adds its own list task.
            await base.Initialize_0_LoadListsAsync();

            AddLoadListTask(
                async () =>
                {
                    // The false argument is passed as it stands; the result is made a List so
                    // Initialize_4 can search it.
                    this.List_Categorie = (await DataAccessService.Current.CategorieDataStore.GetViewItemsAsync(false)).ToList();
                });
        }

        #region Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Sous_Categorie item)
        {
            await Task.Delay(0);

            // Matches the stored id against the loaded list; a null item, or an id with no match,
            // leaves Categorie.Value null, which the NotNull rule below then reports.
            this.Categorie.Value = List_Categorie.FirstOrDefault(x => x.Identifiant == item?.Categorie);
        }

        #endregion

        #region Initialize_5_VerificationRules

        public override async Task Initialize_5_VerificationRules(Sous_Categorie item)
        {
            await Task.Delay(0);

            this.Libelle
                .ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
            // A category must be selected for this field to verify.
            this.Categorie
                .ResetVerificationRule(x => Verifications.Object.NotNull(x));
        }

        #endregion

        #endregion

        #region SaveAsync

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // Maps the selection back to its id: a chosen entry with Identifiant 7 stores 7, and
            // no selection stores 0.
            this.toAddOrUpdate.Categorie = Categorie.Value?.Identifiant ?? 0;

            // --> Edition
            if (IsEditing)
            {
                return await DataAccessService.Current.Sous_CategorieDataStore.UpdateEntityAsync(toAddOrUpdate);
            }

            // --> Ajout
            return await DataAccessService.Current.Sous_CategorieDataStore.AddEntityAsync(toAddOrUpdate);
        }

        #endregion

        #endregion
    }
}
