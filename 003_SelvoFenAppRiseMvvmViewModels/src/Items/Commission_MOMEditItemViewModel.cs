/*
 * Edits one MOM commission period holding two rates, two logistic costs per tonne, and a start and
 * an end date. No display-text selector is given to the base class. Only the date pair carries a
 * verification rule: the end date is checked against the start. Saving hands the entity to the
 * Commission_MOM data store, updating when IsEditing is set and adding otherwise.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;
using ReactiveUI.Fody.Helpers;
using System;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Edit screen of the MOM commission rates (MBG and Materne) and logistic costs per tonne over
    /// a period.
    /// </summary>
    public class Commission_MOMEditItemViewModel : ObservableEditItemViewModel<Commission_MOM>
    {
        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<double> Taux_MBG { get; set; }
        [Reactive] public VerificationField<double> Taux_Materne { get; set; }
        [Reactive] public VerificationField<double> Cout_Logistique_Tonne_MBG { get; set; }
        [Reactive] public VerificationField<double> Cout_Logistique_Tonne_Materne { get; set; }
        [Reactive] public VerificationField<DateTime> Date_Debut { get; set; }
        [Reactive] public VerificationField<DateTime> Date_Fin { get; set; }

        public Commission_MOMEditItemViewModel(Commission_MOM item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, ResourceKeys.Commission_MOM_Edit_Title_Create, ResourceKeys.Commission_MOM_Edit_Title_Update, null, identifierFromAnotherModule)
        {
            Identifiant = new();
            Taux_MBG = new();
            Taux_Materne = new();
            Cout_Logistique_Tonne_MBG = new();
            Cout_Logistique_Tonne_Materne = new();
            // A new period starts today.
            Date_Debut = new(DateTime.Today);
            // The end also defaults to today, so a fresh single-day period already meets the
            // end-on-or-after-start rule.
            Date_Fin = new(DateTime.Today);
            EndConstructor();
        }

        public override async Task Initialize_5_VerificationRules(Commission_MOM item)
        {
            await base.Initialize_5_VerificationRules(item);

            // The period must end on or after its start; each date rechecks the other.
            Date_Fin.ResetVerificationRule(x => Verifications.DateTimePicker.SuperiorOrEqual(x, Date_Debut.Value));
            // Linking Date_Debut to Date_Fin means a change of start also reruns the end-date
            // rule. For example, with the end on day 9, moving the start from day 8 to day 10
            // makes Date_Fin fail.
            Date_Debut.AddTestAssocie(Date_Fin);
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // No foreign key needs mapping, so the entity goes to the data store as it is, and the
            // returned tuple is passed straight back.
            if (IsEditing)
                return await DataAccessService.Current.Commission_MOMDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.Commission_MOMDataStore.AddEntityAsync(toAddOrUpdate);
        }
    }
}
