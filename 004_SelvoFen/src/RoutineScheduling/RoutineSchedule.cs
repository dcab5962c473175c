using System;
using System.Collections.Generic;
using SelvoFen.Entities;
using EnumsNET;

namespace SelvoFen.RoutineScheduling
{
    /// <summary>
    /// Maps Routine values to their description text, and member names back to values.
    /// </summary>
    public static class RoutineExtension
    {
        public static string GetDescription(this Routine? routine)
        {
            // A null routine yields the fixed fallback text.
            return routine?.AsString(EnumFormat.Description) ?? "Pas de description";
        }

        /// <summary>
        /// Matches the enum member name exactly and case-sensitively. Returns null when no member
        /// matches, including for a null code.
        /// </summary>
        public static Routine? GetRoutineOfCode(this string code)
        {
            var list = Enum.GetValues(typeof(Routine));
            foreach (Routine element in list)
            {
                if (element.GetName() == code)
                    return element;
            }

            return null;
        }
    }

    /// <summary>
    /// Says when a routine runs: the mode, the weekdays for weekly mode, month/day pairs for daily
    /// mode, and hour/minute times.
    /// </summary>
    public class RoutineSchedule
    {
        /*
         * ****************************
         * 1 - MODE
         * ****************************
         */
        /// <summary>
        /// Mode : journalier / hebdomadaire
        /// </summary>
        public RoutineScheduleMode Mode { get; set; }

        /*
         * ****************************
         * 2 - JOURS CONCERNES (POUR LE MODE HEBDOMADAIRE)
         * ****************************
         */
        public bool Lundi { get; set; }
        public bool Mardi { get; set; }
        public bool Mercredi { get; set; }
        public bool Jeudi { get; set; }
        public bool Vendredi { get; set; }
        public bool Samedi { get; set; }
        public bool Dimanche { get; set; }
        /// <summary>
        /// True pour indiquer que seul les jours travaillés sont concernés
        /// (NB: il s'agit d'un complément des jours cochés plus haut).
        /// Seul les jours cochés ET les jours jours travaillés sont concernés.
        /// </summary>
        public bool OnlyWorkingDays { get; set; }

        /*
         * ****************************
         * 3 - JOURS CONCERNES (POUR LE MODE JOURNALIER)
         * ****************************
         * 
         * Contient les jours où la routine est à exécuter
         * Item1 = Month / Item2 = Day
         */
        public List<Tuple<int, int>> Days { get; set; }

        /*
         * ****************************
         * 4 - HEURES CONCERNEES
         * ****************************
         * 
         * Contient les heures où la routine est à exécuter
         * Item1 = Hour / Item2 = Minutes
         */
        public List<Tuple<int, int>> Hours { get; set; }

        #region OVERRIDE

        /// <summary>
        /// Both lists start empty rather than null, so callers can add to them directly.
        /// </summary>
        public RoutineSchedule() : base()
        {
            Days = new List<Tuple<int, int>>();
            Hours = new List<Tuple<int, int>>();
        }

        #endregion
    }
}
