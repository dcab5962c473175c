/*
 * Holds an editable copy of a RoutineSchedule for a form. The constructor copies every field into
 * reactive properties and maps the enum Mode to a display string in Modes. Two subscriptions keep
 * the form consistent: picking a string in ModesSelected sets Mode, and each Mode value sets the
 * Show_* visibility flags and clears the Days or Hours lists that the mode cannot use.
 * ToRoutineSchedule reads the properties back into a new schedule once editing is done.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Linq;
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.RoutineScheduling;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Routines_ProgrammeEditItemViewModel : ReactiveObject
    {
        /// <summary>
        /// The source of truth for the schedule type; the subscription on it drives all Show_*
        /// flags and list clearing.
        /// </summary>
        [Reactive] public RoutineScheduleMode Mode { get; set; }

        
        /// <summary>
        /// Each entry matches the name of a RoutineScheduleMode case, and the two switches below
        /// rely on that exact spelling.
        /// </summary>
        [Reactive] public List<string> Modes { get; set; }
        /// <summary>
        /// Bound to the mode picker. Setting it to a string not in Modes leaves Mode unchanged.
        /// </summary>
        [Reactive] public string ModesSelected { get; set; }


        /// <summary>
        /// True only in Daily mode, where the weekday checkboxes are shown.
        /// </summary>
        [Reactive] public bool Show_Days { get; set; }
        [Reactive] public bool Lundi { get; set; }
        [Reactive] public bool Mardi { get; set; }
        [Reactive] public bool Mercredi { get; set; }
        [Reactive] public bool Jeudi { get; set; }
        [Reactive] public bool Vendredi { get; set; }
        [Reactive] public bool Samedi { get; set; }
        [Reactive] public bool Dimanche { get; set; }


        /// <summary>
        /// False only in SpecificDays mode.
        /// </summary>
        [Reactive] public bool Show_OnlyWorkingDays { get; set; }
        [Reactive] public bool OnlyWorkingDays { get; set; }


        [Reactive] public bool Show_SelectedDays { get; set; }
        [Reactive] public BindingList<Tuple<int, int>> Days { get; set; }
        [Reactive] public Tuple<int, int> Days_Selected { get; set; }



        [Reactive] public bool Show_SelectedHours { get; set; }
        /// <summary>
        /// False only in Daily mode; every other mode keeps at most one hour.
        /// </summary>
        [Reactive] public bool OnlyOneHour { get; set; }
        [Reactive] public BindingList<Tuple<int, int>> Hours { get; set; }

        [Reactive] public Tuple<int, int> Hours_Selected { get; set; }


        public Routines_ProgrammeEditItemViewModel(RoutineSchedule routineSchedule)
        {
            // A null argument yields an editor filled with the defaults of a new RoutineSchedule
            // instead of throwing.
            routineSchedule = routineSchedule ?? new RoutineSchedule();

            Mode = routineSchedule.Mode;

            Lundi = routineSchedule.Lundi;
            Mardi = routineSchedule.Mardi;
            Mercredi = routineSchedule.Mercredi;
            Jeudi = routineSchedule.Jeudi;
            Vendredi = routineSchedule.Vendredi;
            Samedi = routineSchedule.Samedi;
            Dimanche = routineSchedule.Dimanche;

            OnlyWorkingDays = routineSchedule.OnlyWorkingDays;

            Days = routineSchedule.Days.AsBindingList();
            Hours = routineSchedule.Hours.AsBindingList();

            Modes = new List<string>()
            {
                "Daily",
                "FirstDayOfWeek",
                "LastDayOfWeek",
                "FirstDayOfMonth",
                "LastDayOfMonth",
                "SpecificDays",
            };

            // Mode to string is mapped only here, in the constructor. If Mode matches none of the
            // cases, ModesSelected stays null.
            switch (Mode)
            {
                case RoutineScheduleMode.Daily:
                    ModesSelected = Modes.FirstOrDefault(x => x == "Daily");
                    break;

                case RoutineScheduleMode.FirstDayOfWeek:
                    ModesSelected = Modes.FirstOrDefault(x => x == "FirstDayOfWeek");
                    break;

                case RoutineScheduleMode.LastDayOfWeek:
                    ModesSelected = Modes.FirstOrDefault(x => x == "LastDayOfWeek");
                    break;

                case RoutineScheduleMode.FirstDayOfMonth:
                    ModesSelected = Modes.FirstOrDefault(x => x == "FirstDayOfMonth");
                    break;

                case RoutineScheduleMode.LastDayOfMonth:
                    ModesSelected = Modes.FirstOrDefault(x => x == "LastDayOfMonth");
                    break;

                case RoutineScheduleMode.SpecificDays:
                    ModesSelected = Modes.FirstOrDefault(x => x == "SpecificDays");
                    break;
            };

            // WhenAnyValue emits the current value when subscribed, so this runs once during
            // construction. Loaded data can therefore be trimmed at once: a schedule in
            // FirstDayOfWeek mode that arrives with Days entries has them cleared here.
            this.WhenAnyValue(x => x.Mode).Subscribe(x =>
            {
                switch (x)
                {
                    case RoutineScheduleMode.Daily:
                        this.Show_Days = true;
                        this.Show_OnlyWorkingDays = true;

                        this.Show_SelectedDays = false;
                        // Days is emptied in every mode except SpecificDays, so entries do not
                        // persist after the user switches away from SpecificDays.
                        this.Days.Clear();

                        this.Show_SelectedHours = true;
                        this.OnlyOneHour = false;
                        break;

                    case RoutineScheduleMode.FirstDayOfWeek:
                        this.Show_Days = false;
                        this.Show_OnlyWorkingDays = true;

                        this.Show_SelectedDays = false;
                        this.Days.Clear();

                        this.Show_SelectedHours = true;
                        this.OnlyOneHour = true;

                        // The list is emptied, not shortened: with Hours holding two entries, the
                        // count of 2 exceeds 1 and both are removed. A single entry is kept.
                        if (this.Hours.Count > 1) { this.Hours.Clear(); }
                        break;

                    case RoutineScheduleMode.LastDayOfWeek:
                        this.Show_Days = false;
                        this.Show_OnlyWorkingDays = true;

                        this.Show_SelectedDays = false;
                        this.Days.Clear();

                        this.Show_SelectedHours = true;
                        this.OnlyOneHour = true;

                        if (this.Hours.Count > 1) { this.Hours.Clear(); }
                        break;

                    case RoutineScheduleMode.FirstDayOfMonth:
                        this.Show_Days = false;
                        this.Show_OnlyWorkingDays = true;

                        this.Show_SelectedDays = false;
                        this.Days.Clear();

                        this.Show_SelectedHours = true;
                        this.OnlyOneHour = true;

                        if (this.Hours.Count > 1) { this.Hours.Clear(); }
                        break;

                    case RoutineScheduleMode.LastDayOfMonth:
                        this.Show_Days = false;
                        this.Show_OnlyWorkingDays = true;

                        this.Show_SelectedDays = false;
                        this.Days.Clear();

                        this.Show_SelectedHours = true;
                        this.OnlyOneHour = true;

                        if (this.Hours.Count > 1) { this.Hours.Clear(); }
                        break;

                    // The only mode that leaves Days untouched and shows its editor. Weekday flags
                    // and OnlyWorkingDays are hidden here but keep their values.
                    case RoutineScheduleMode.SpecificDays:
                        this.Show_Days = false;
                        this.Show_OnlyWorkingDays = false;

                        this.Show_SelectedDays = true;

                        this.Show_SelectedHours = true;
                        this.OnlyOneHour = true;

                        if (this.Hours.Count > 1) { 
                            this.Hours.Clear(); 
                        }
                        break;
                };
            });

            // Skip(1) drops the value emitted on subscription, so only later picker changes write
            // Mode. Without it, the constructor's own ModesSelected would be written back to Mode,
            // and a null ModesSelected would fall through the switch.
            this.WhenAnyValue(x => x.ModesSelected).Skip(1).Subscribe(x =>
            {
                switch (x)
                {
                    case "Daily":
                        // Setting Mode fires the Mode subscription above, which updates visibility
                        // and clears lists for the new mode.
                        Mode = RoutineScheduleMode.Daily;
                        break;

                    case "FirstDayOfWeek":
                        Mode = RoutineScheduleMode.FirstDayOfWeek;
                        break;

                    case "LastDayOfWeek":
                        Mode = RoutineScheduleMode.LastDayOfWeek;
                        break;

                    case "FirstDayOfMonth":
                        Mode = RoutineScheduleMode.FirstDayOfMonth;
                        break;

                    case "LastDayOfMonth":
                        Mode = RoutineScheduleMode.LastDayOfMonth;
                        break;

                    case "SpecificDays":
                        Mode = RoutineScheduleMode.SpecificDays;
                        break;
                }
            });
        }

        #region "... Functions ..."
        /// <summary>
        /// Call after editing to get the result. The weekday flags and OnlyWorkingDays are copied
        /// even when the current mode hides them.
        /// </summary>
        public RoutineSchedule ToRoutineSchedule()
        {
            var result = new RoutineSchedule()
            {
                Mode = Mode,

                Lundi = Lundi,
                Mardi = Mardi,
                Mercredi = Mercredi,
                Jeudi = Jeudi,
                Vendredi = Vendredi,
                Samedi = Samedi,
                Dimanche = Dimanche,

                OnlyWorkingDays = OnlyWorkingDays,

                Days = this.Days.ToList(),
                Hours = this.Hours.ToList()
            };
            return result;
        }
        #endregion
    }
}
