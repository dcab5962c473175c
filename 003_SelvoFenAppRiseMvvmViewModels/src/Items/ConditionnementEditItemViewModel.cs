/*
 * Backs an edit form for a Conditionnement entity, exposing its values as verification-wrapped
 * fields and a list of type choices. The base class runs the numbered initialization overrides.
 * The type list is queued for loading first. The chosen type is then looked up in that list by
 * identifier, and verification rules are set afterwards. Saving sends toAddOrUpdate to the data
 * store's update or add call, depending on IsEditing.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class ConditionnementEditItemViewModel : ObservableEditItemViewModel<Conditionnement>
    {
        public ConditionnementEditItemViewModel(Conditionnement item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Conditionnement_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Conditionnement_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            // The fields are created before EndConstructor so they already exist when it runs.
            Identifiant = new();
            Libelle = new();
            troisdecimales = new();
            Type_Conditionnement = new();
            EndConstructor();
        }

        [Reactive] public Verifications.VerificationField<long> Identifiant { get; set; }
        [Reactive] public Verifications.VerificationField<string> Libelle { get; set; }
        [Reactive] public Verifications.VerificationField<bool> troisdecimales { get; set; }
        [Reactive] public Verifications.VerificationField<Vue_Type_Conditionnement_List> Type_Conditionnement { get; set; }
        [Reactive] public List<Vue_Type_Conditionnement_List> List_Type_Conditionnement { get; set; }

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
            // The load is queued through AddLoadListTask rather than awaited directly, and the
            // result is materialized into a List for binding.
            AddLoadListTask(
                async () => {
                    List_Type_Conditionnement = (await DataAccessService.Current.Type_ConditionnementDataStore.GetViewItemsAsync(false)).ToList();
                }
            );
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Conditionnement item)
        {
            await Task.Delay(0);
            // The entity stores only the type identifier, so the matching list entry is selected.
            // With a null item or no match, Value becomes null, which the NotNull rule below
            // flags.
            Type_Conditionnement.Value = List_Type_Conditionnement.FirstOrDefault(x => x.Identifiant == item?.Type_Conditionnement);
        }
        public override async Task Initialize_5_VerificationRules(Conditionnement item)
        {
            await Task.Delay(0);
            // Libelle must be non-blank and at most 255 characters, so "   " fails.
            Libelle.ResetVerificationRule((x) => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
            Type_Conditionnement.ResetVerificationRule((x) => Verifications.Object.NotNull(x));
        }


        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // The data store's result tuple is returned unchanged.
            if (IsEditing)
            {
                return await DataAccessService.Current.ConditionnementDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                return await DataAccessService.Current.ConditionnementDataStore.AddEntityAsync(toAddOrUpdate);
            }
        }

    }
}
