/*
 * Edits the global routine schedule. The entity's Routines_Programme JSON is parsed into one
 * selectable entry per routine code, ordered by key, and shown as a list. The user picks an entry,
 * then adds or removes times (hour, minute) and days (day, month) through four commands. The add
 * commands check the pending selection fields and clear them after adding. On save, every name of
 * the Routine enum gets a schedule, taken from the matching list entry or a new RoutineSchedule.
 * That dictionary is serialised back to JSON before the data store updates or adds the entity.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.RoutineScheduling;
using ReactiveUI.Fody.Helpers;
using ReactiveUI;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Global_RoutinesEditItemViewModel : ObservableEditItemViewModel<Global_Routines>
    {
        /// <summary>
        /// Both title arguments use the same resource key, and no function for the update
        /// information string is passed.
        /// </summary>
        public Global_RoutinesEditItemViewModel(Global_Routines item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Page_Actions_Specifiques_Categorie_Routines, SelvoFen.Strings.Enums.ResourceKeys.Page_Actions_Specifiques_Categorie_Routines, null, identifierFromAnotherModule)
        {
            Identifiant = new();
            // The list must exist before ResetRoutines_Programme runs, because that method adds to
            // it; swapping these lines would throw a NullReferenceException.
            Routines_ProgrammeList = new BindingList<Routines_ProgrammeEditItemViewModelSelectable>();
            ResetRoutines_Programme();
            // Runs last, once every field and the parsed list are in place.
            EndConstructor();
        }

        [Reactive] public Verifications.VerificationField<long> Identifiant { get; set; }
        [Reactive] public BindingList<Routines_ProgrammeEditItemViewModelSelectable> Routines_ProgrammeList { get; set; }
        [Reactive] public Routines_ProgrammeEditItemViewModelSelectable Routines_ProgrammeList_Selected { get; set; }
        [Reactive] public int? hour_selected { get; set; }
        [Reactive] public int? minutes_selected { get; set; }

        [Reactive] public int? day_selected { get; set; }
        [Reactive] public int? month_selected { get; set; }

        public ReactiveCommand<object, Unit> AddTimeCommand { get; private set; }

        private async void AddTimeCommandAsync(object sender)
        {
            // A null hour or minute makes the comparisons false, so the message is shown. For
            // example, 24:00 and 12:60 are rejected, while 23:59 and 0:00 are accepted.
            if (!(hour_selected >= 0 && hour_selected <= 23 && minutes_selected >= 0 && minutes_selected <= 59))
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Saisir une heure correcte");
                return;
            }

            // With no entry selected nothing is added, but the pending fields below are still
            // cleared.
            Routines_ProgrammeList_Selected?.Item?.Hours.Add(new Tuple<int, int>((int)hour_selected, (int)minutes_selected));
            hour_selected = null;
            minutes_selected = null;
        }

        private void InitializeAddTimeCommand()
        {
            AddTimeCommand = Command.Create<object>(delegate (object sender)
            {
                AddTimeCommandAsync(sender);
            }, this);
        }

        public ReactiveCommand<object, Unit> AddDayCommand { get; private set; }

        private async void AddDayCommandAsync(object sender)
        {
            // Allows 31 days by default, 28 in February and 30 in April, June, September and
            // November, so 29/2 and 31/4 are rejected. A null month keeps 31 but then fails the
            // range check.
            var NbJours = 31;
            if (month_selected == 2) NbJours = 28;
            if (month_selected == 4 || month_selected == 6 || month_selected == 9 || month_selected == 11) NbJours = 30;

            if (!(month_selected >= 1 && month_selected <= 12 && day_selected >= 1 && day_selected <= NbJours))
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Saisir une date correcte");
                return;
            }

            // Stored as (day, month), the reverse of the order in which the fields are declared.
            Routines_ProgrammeList_Selected.Item?.Days.Add(new Tuple<int, int>((int)day_selected, (int)month_selected));
            day_selected = null;
            month_selected = null;
        }

        private void InitializeAddDayCommand()
        {
            AddDayCommand = Command.Create<object>(delegate (object sender)
            {
                AddDayCommandAsync(sender);
            }, this);
        }

        public ReactiveCommand<object, Unit> DeleteTimeCommand { get; private set; }

        private async void DeleteTimeCommandAsync(object sender)
        {
            // Removes the tuple currently selected in the chosen entry's Hours list.
            Routines_ProgrammeList_Selected?.Item?.Hours.Remove(Routines_ProgrammeList_Selected?.Item?.Hours_Selected);
        }

        private void InitializeDeleteTimeCommand()
        {
            DeleteTimeCommand = Command.Create<object>(delegate (object sender)
            {
                DeleteTimeCommandAsync(sender);
            }, this);
        }

        public ReactiveCommand<object, Unit> DeleteDayCommand { get; private set; }

        private async void DeleteDayCommandAsync(object sender)
        {
            // Removes the tuple currently selected in the chosen entry's Days list.
            Routines_ProgrammeList_Selected.Item?.Days.Remove(Routines_ProgrammeList_Selected.Item?.Days_Selected);
        }

        private void InitializeDeleteDayCommand()
        {
            DeleteDayCommand = Command.Create<object>(delegate (object sender)
            {
                DeleteDayCommandAsync(sender);
            }, this);
        }

        public void ResetRoutines_Programme()
        {
            // For a new item, AssociatedItem is null, so null is what reaches the parser.
            var list = SelvoFen.Helpers.RoutineParser.FromJson(AssociatedItem?.Routines_Programme);

            // Sorting by key gives a display order that does not depend on key order in the stored
            // JSON.
            foreach (var item in list.OrderBy(x => x.Key))
            {
                Routines_ProgrammeList.Add(new Routines_ProgrammeEditItemViewModelSelectable(item.Key, new Routines_ProgrammeEditItemViewModel(item.Value)));                
            }
        }

        protected override void InitializeMoreCommands()
        {
            base.InitializeMoreCommands();

            // The base hook calls this; it creates the four schedule commands so they exist before
            // the view binds to them.
            InitializeAddTimeCommand();
            InitializeDeleteTimeCommand();
            InitializeAddDayCommand();
            InitializeDeleteDayCommand();
        }

        public override async Task Initialize_5_VerificationRules(Global_Routines item)
        {
            // This entity has no field rules; the delay only yields a completed task.
            await Task.Delay(0);
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            var dic = new System.Collections.Generic.Dictionary<string, RoutineSchedule>();
            // Iterating the enum names means the saved JSON has exactly one key per Routine value.
            // A code with no list entry is stored with a new RoutineSchedule, and list entries
            // whose Code is not an enum name are dropped.
            foreach (var code in Enum.GetNames(typeof(Routine)))
            {
                dic.Add(code, this.Routines_ProgrammeList.FirstOrDefault(x => x.Code == code)?.Item?.ToRoutineSchedule() ?? new RoutineSchedule());
            }

            toAddOrUpdate.Routines_Programme = SelvoFen.Helpers.RoutineParser.ToJson(dic);

            // IsEditing selects update or add; the store's (success, identifier) tuple is returned
            // unchanged.
            return IsEditing ? await DataAccessService.Current.Global_RoutinesDataStore.UpdateEntityAsync(toAddOrUpdate) : await DataAccessService.Current.Global_RoutinesDataStore.AddEntityAsync(toAddOrUpdate);
        }

        private void ResetSelectedValues(Routines_ProgrammeEditItemViewModelSelectable x)
        {
            hour_selected = null;
            minutes_selected = null;
            day_selected = null;
            month_selected = null;
        }

    }
}
