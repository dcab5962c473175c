/*
 * Edit screen model for one Particularite_Conditionnement: it loads the packaging type list,
 * selects the entry whose Identifiant matches the entity's Type_Conditionnement, sets validation
 * rules on the label and that selection, then adds or updates the entity through its data store.
 * Step 4 reads List_Type_Conditionnement, which step 0 only fills once its queued load task has
 * run. So that list must be loaded before step 4, or FirstOrDefault is called on a null list.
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
using static SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base.ObservableEditItemViewModel<SelvoFen.Entities.Particularite_Conditionnement>;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Particularite_ConditionnementEditItemViewModel : ObservableEditItemViewModel<Particularite_Conditionnement>
    {
        public Particularite_ConditionnementEditItemViewModel(Particularite_Conditionnement item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Particularite_Conditionnement_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Particularite_Conditionnement_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            Type_Conditionnement = new();
            EndConstructor();
        }

        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<string> Libelle { get; set; }
        [Reactive] public VerificationField<Vue_Type_Conditionnement_List> Type_Conditionnement { get; set; }
        [Reactive] public List<Vue_Type_Conditionnement_List> List_Type_Conditionnement { get; set; }


        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
            // The query is registered as a load task rather than awaited here, so
            // List_Type_Conditionnement stays null until that task runs.
            AddLoadListTask(async () =>
            {
                List_Type_Conditionnement = (await DataAccessService.Current.Type_ConditionnementDataStore.GetViewItemsAsync()).ToList();
            });
        }


        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Particularite_Conditionnement item)
        {
            await Task.Delay(0);
            // For example, an item whose Type_Conditionnement is 7 and a list with ids 3 and 7
            // selects the entry with id 7. A null item or an unmatched id leaves Value null, which
            // the NotNull rule from step 5 then rejects.
            Type_Conditionnement.Value = List_Type_Conditionnement.FirstOrDefault(x => x.Identifiant == item?.Type_Conditionnement);
        }


        public override async Task Initialize_5_VerificationRules(Particularite_Conditionnement item)
        {
            await Task.Delay(0);
            // Libelle must hold non-blank text of at most 255 characters.
            Libelle.ResetVerificationRule(x => Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 255));
            // A packaging type must be chosen before the entity counts as valid.
            Type_Conditionnement.ResetVerificationRule(x => Verifications.Object.NotNull(x));
        }


        public override async Task<System.Tuple<bool, long>> SaveAsync()
        {
            // IsEditing chooses between updating the existing row and adding a new one. Either
            // call passes toAddOrUpdate and returns the store's tuple of a success flag and a
            // long.
            if (IsEditing)
                return await DataAccessService.Current.Particularite_ConditionnementDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.Particularite_ConditionnementDataStore.AddEntityAsync(toAddOrUpdate);
        }


    }
}
