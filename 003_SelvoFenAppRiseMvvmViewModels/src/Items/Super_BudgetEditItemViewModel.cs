/*
 * Edit form model for a Super_Budget. The constructor gives the base class selectors for the id
 * and label, plus the create and update title keys, and then creates one verification field per
 * edited value. Initialize_5_VerificationRules sets the input rules, with the two dates checked
 * against each other. SaveAsync sends the base class's toAddOrUpdate entity to the store's update
 * or add call, chosen by IsEditing.
 */
using SelvoFen.App.Extensions;
using ReactiveUI.Fody.Helpers;
using System;
using System.Threading.Tasks;
using SelvoFen.App.Services;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Extensions;
using SelvoFen.Attributes;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using ReactiveUI;
using System;
using System.Threading.Tasks;


namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Super_BudgetEditItemViewModel : ObservableEditItemViewModel<Super_Budget>
    {
        /// <summary>
        /// item may be null; both selectors use ?., so a null item yields a null id and label, and
        /// identifierFromAnotherModule is passed on unchanged.
        /// </summary>
        public Super_BudgetEditItemViewModel(Super_Budget item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Super_Budget_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Super_Budget_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            Date_Debut = new();
            Date_Fin = new();
            Montant = new();
            // The fields are created before EndConstructor, and Initialize_5_VerificationRules
            // dereferences each one, so a missing field there would throw.
            EndConstructor();
        }

        #region Specifics Properties

        [Reactive]
        public Verifications.VerificationField<long> Identifiant { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> Libelle { get; set; }
        [Reactive]
        public Verifications.VerificationField<DateTime?> Date_Debut { get; set; }
        [Reactive]
        public Verifications.VerificationField<DateTime?> Date_Fin { get; set; }
        [Reactive]
        public Verifications.VerificationField<double?> Montant { get; set; }

        #endregion

        #region Initialisation

        public async override Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Super_Budget item)
        {
            // Task.Delay(0) returns an already completed task, so this step adds nothing and
            // finishes at once.
            await Task.Delay(0);
        }

        public async override Task Initialize_5_VerificationRules(Super_Budget item)
        {
            await Task.Delay(0);

            // The start date must be set and not later than Date_Fin.Value as read when the rule
            // runs. For example, a start of 1 March with an end of 28 February fails, while equal
            // dates pass.
            Date_Debut.ResetVerificationRule(x => Verifications.AndInferiorOrEqual(
                    Verifications.DateTimePicker.NotEmpty(x),
                    x,
                    Date_Fin.Value
                    ));
            // Each date rule reads the other field's value, so the two fields are paired here, and
            // the same pairing is made in reverse after the Date_Fin rule.
            Date_Debut.AddTestAssocie(Date_Fin);

            // Mirror of the start rule: the end must be set and not earlier than Date_Debut.Value.
            Date_Fin.ResetVerificationRule(x => Verifications.AndSuperiorOrEqual(
                    Verifications.DateTimePicker.NotEmpty(x),
                    x,
                    Date_Debut.Value

                    ));
            Date_Fin.AddTestAssocie(Date_Debut);

            // Montant's rule only checks that a value is present; no range is set here.
            Montant.ResetVerificationRule(x => Verifications.Double.NotEmpty(x));

            // Libelle must contain non-whitespace text and stay within a size of 300.
            Libelle.ResetVerificationRule(x => Verifications.AndMaxSize(
                    Verifications.String.NotEmptyOrWhitespace(x),
                    x,
                    300
                    ));

        }


        public async override Task<Tuple<bool, long>> SaveAsync()
        {
            // IsEditing chooses an update of the existing budget, otherwise an add; either way the
            // store's Tuple<bool, long> is returned as it is.
            if (IsEditing)
            {
                return await DataAccessService.Current.Super_BudgetDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            return await DataAccessService.Current.Super_BudgetDataStore.AddEntityAsync(toAddOrUpdate);
        }

        #endregion
    }
}
