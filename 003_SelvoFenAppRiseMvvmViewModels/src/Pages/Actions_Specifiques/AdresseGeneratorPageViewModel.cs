/*
 * Lets the user pick a depot and a room from lists loaded from the data stores, enter minimum and
 * maximum bounds for three integer ranges, and pass them all to Adresse_DepotGenerator on save.
 * The base class runs the numbered Initialize steps: step 0 fills the lists, step 4 preselects the
 * depot from the item, and step 5 sets rules that check each bound against its partner. SaveAsync
 * reads the current values of all eight fields.
 */
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Actions_Specifiques
{
    public class AdresseGeneratorPageViewModel : Items.Base.ObservableEditItemViewModel<Depot>
    {
        /// <summary>
        /// The identifier selector passed to the base uses a null-conditional, so a null item gives
        /// a null identifier instead of throwing.
        /// </summary>
        public AdresseGeneratorPageViewModel(Depot item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Adresse_Generator_Module_Title, SelvoFen.Strings.Enums.ResourceKeys.Adresse_Generator_Module_Title, null, identifierFromAnotherModule)
        {
            // Every VerificationField is created before EndConstructor, so later steps and
            // SaveAsync never dereference a null field.
            Depot = new();
            Salle = new();
            AlleeMin = new();
            AlleeMax = new();
            RangeeMin = new();
            RangeeMax = new();
            HauteurMin = new();
            HauteurMax = new();
            EndConstructor();
        }

        [ReactiveUI.Fody.Helpers.Reactive] public Verifications.VerificationField<Vue_Depot_List> Depot { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive] public Verifications.VerificationField<Vue_Salle_List> Salle { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive] public Verifications.VerificationField<int> AlleeMin { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive] public Verifications.VerificationField<int> AlleeMax { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive] public Verifications.VerificationField<int> RangeeMin { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive] public Verifications.VerificationField<int> RangeeMax { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive] public Verifications.VerificationField<int> HauteurMin { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive] public Verifications.VerificationField<int> HauteurMax { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive] public List<Vue_Depot_List> List_Depot { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive] public List<Vue_Salle_List> List_Salle { get; set; }

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // Both lists are only registered as tasks here. They must be filled before step 4
            // runs, because FirstOrDefault on a null List_Depot throws.
            AddLoadListTask(async () => { List_Depot = (await DataAccessService.Current.DepotDataStore.GetViewItemsAsync(false)).ToList(); });
            AddLoadListTask(async () => { List_Salle = (await DataAccessService.Current.SalleDataStore.GetViewItemsAsync(false)).ToList(); });
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Depot item)
        {
            // Completes immediately; the method only has to satisfy the async override.
            await Task.Delay(0);
            // Preselects the depot whose Identifiant matches the item's. With no item the
            // comparison is against null, so the field can stay empty until the user chooses.
            Depot.Value = List_Depot.FirstOrDefault(x => x.Identifiant == item?.Identifiant);
        }

        public override async Task Initialize_5_VerificationRules(Depot item)
        {
            await Task.Delay(0);

            // These NotNull rules are what SaveAsync relies on, since it dereferences Depot.Value
            // and Salle.Value.
            Depot.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            Salle.ResetVerificationRule(x => Verifications.Object.NotNull(x));

            // The lambda reads AlleeMax.Value when the rule is evaluated, not when it is set. With
            // AlleeMax at 5, an AlleeMin of 3 passes and 6 fails.
            AlleeMin.ResetVerificationRule(x => Int.NotEmpty(x).AndPositive(x)
                                                .AndInferiorOrEqual(x, AlleeMax.Value));

            AlleeMax.ResetVerificationRule(x => Int.NotEmpty(x).AndPositive(x)
                                                .AndSuperiorOrEqual(x, AlleeMin.Value));

            RangeeMin.ResetVerificationRule(x => Int.NotEmpty(x).AndPositive(x)
                                                .AndInferiorOrEqual(x, RangeeMax.Value));

            RangeeMax.ResetVerificationRule(x => Int.NotEmpty(x).AndPositive(x)
                                                .AndSuperiorOrEqual(x, RangeeMin.Value));

            HauteurMin.ResetVerificationRule(x => Int.NotEmpty(x).AndPositive(x)
                                                .AndInferiorOrEqual(x, HauteurMax.Value));

            HauteurMax.ResetVerificationRule(x => Int.NotEmpty(x).AndPositive(x)
                                                .AndSuperiorOrEqual(x, HauteurMin.Value));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // All six bounds are passed unchanged; their ordering is enforced only by the rules
            // above.
            await Adresse_DepotGenerator.GenerateAdresseDepot(Depot.Value.Identifiant, Salle.Value.Identifiant, AlleeMin.Value, AlleeMax.Value,
                RangeeMin.Value, RangeeMax.Value, HauteurMin.Value, HauteurMax.Value);

            // The returned tuple is the same no matter how many addresses were generated.
            return new Tuple<bool, long>(true, 1);
        }
    }
}
