/*
 * Edits one Sous_Conditionnement record, which refers to a conditionnement, and lets the user
 * narrow the conditionnement choice by type. Two queued tasks load the conditionnement and type
 * view lists. Initialize_4 selects the stored conditionnement and derives its type from it. It
 * then subscribes so that each type change rebuilds List_Conditionnement from
 * List_Conditionnement_Unfiltered. Label, conditionnement and type are all verified, but SaveAsync
 * writes only the conditionnement id back before updating or adding through the
 * Sous_Conditionnement store.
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
    public class Sous_ConditionnementEditItemViewModel
        : ObservableEditItemViewModel<Sous_Conditionnement>
    {
        public Sous_ConditionnementEditItemViewModel(Sous_Conditionnement item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Sous_Conditionnement_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Sous_Conditionnement_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            Conditionnement = new();
            // Type_Conditionnement is not read from the entity; Initialize_4 derives it from the
            // selected conditionnement.
            Type_Conditionnement = new();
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
        public VerificationField<Vue_Conditionnement_List> Conditionnement { get; set; }

        [Reactive]
        public VerificationField<Vue_Type_Conditionnement_List> Type_Conditionnement { get; set; }

        /// <summary>
        /// The full loaded list; List_Conditionnement is rebuilt from this one, so changing the
        /// type never drops entries for later filters.
        /// </summary>
        [Reactive]
        public List<Vue_Conditionnement_List> List_Conditionnement_Unfiltered { get; set; }

        /// <summary>
        /// The options actually offered, narrowed to the selected type by the subscription in
        /// Initialize_4.
        /// </summary>
        [Reactive]
        public List<Vue_Conditionnement_List> List_Conditionnement { get; set; }

        [Reactive]
        public List<Vue_Type_Conditionnement_List> List_Type_Conditionnement { get; set; }

        #endregion

        #endregion

        #region Methodes

        #region InitializationAsync

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            AddLoadListTask(
                async () =>
                {
                    this.List_Conditionnement_Unfiltered = (await DataAccessService.Current.ConditionnementDataStore.GetViewItemsAsync(false)).ToList();
                    // Until the type filter runs, both properties refer to the same full list.
                    this.List_Conditionnement = this.List_Conditionnement_Unfiltered;
                });
            AddLoadListTask(
                async () =>
                {
                    // Type options are loaded in a separate queued task from the conditionnement
                    // list.
                    this.List_Type_Conditionnement = (await DataAccessService.Current.Type_ConditionnementDataStore.GetViewItemsAsync(false)).ToList();
                });
        }

        #region Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Sous_Conditionnement item)
        {
            await Task.Delay(0);

            // Searched in the unfiltered list so the stored conditionnement is found whatever
            // filter applies; a null item or no match gives null.
            this.Conditionnement.Value = List_Conditionnement_Unfiltered.FirstOrDefault(x => x.Identifiant == item?.Conditionnement);
            // The type follows the chosen conditionnement: one whose Type_Conditionnement is 3
            // selects the type with Identifiant 3, and with no conditionnement the type is null.
            this.Type_Conditionnement.Value = List_Type_Conditionnement.FirstOrDefault(x => x.Identifiant == Conditionnement?.Value?.Type_Conditionnement);

            // WhenAnyValue emits the current type at once, so the list is filtered right away and
            // again on each later type change.
            _ = this.WhenAnyValue(x => x.Type_Conditionnement.Value).Subscribe(x =>
            {
                // Keeps entries whose Type_Conditionnement equals the type id: type 3 keeps only
                // those with 3, and a cleared type keeps those with 0. A null unfiltered list
                // yields an empty list.
                this.List_Conditionnement = (List_Conditionnement_Unfiltered ?? new List<Vue_Conditionnement_List>()).Where(y => y?.Type_Conditionnement == (x?.Identifiant ?? 0)).ToList();
            });
        }

        #endregion

        #region Initialize_5_VerificationRules

        public override async Task Initialize_5_VerificationRules(Sous_Conditionnement item)
        {
            await Task.Delay(0);

            this.Libelle
                .ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
            this.Conditionnement
                .ResetVerificationRule(x => Verifications.Object.NotNull(x));
            // The type is required as well, even though it only drives the filter.
            this.Type_Conditionnement
                .ResetVerificationRule(x => Verifications.Object.NotNull(x));
        }

        #endregion

        #endregion

        #region SaveAsync

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // Only the conditionnement id is written, and no selection stores null; this method
            // does not save the type.
            toAddOrUpdate.Conditionnement = Conditionnement.Value?.Identifiant;

            // --> Edition
            if (IsEditing)
            {
                return await DataAccessService.Current.Sous_ConditionnementDataStore.UpdateEntityAsync(toAddOrUpdate);
            }

            // --> Ajout
            return await DataAccessService.Current.Sous_ConditionnementDataStore.AddEntityAsync(toAddOrUpdate);
        }

        #endregion

        #endregion
    }
}
