/*
 * Pairs a programme edit item with a routine code and a display label. The Fody Reactive attribute
 * makes each property raise change notifications when it is set.
 */
using SelvoFen.RoutineScheduling;
using ReactiveUI;
using System.Reactive.Linq;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Routines_ProgrammeEditItemViewModelSelectable : ReactiveObject
    {
        #region Propriété - Code sélectionné.
        [ReactiveUI.Fody.Helpers.Reactive]
        public string Code { get; set; } = default;
        #endregion Propriété - Code sélectionné.

        #region Propriété - Nom sélectionné.
        [ReactiveUI.Fody.Helpers.Reactive]
        public string Name { get; set; } = default;
        #endregion Propriété - Nom sélectionné.

        #region Propriété - Élément
        [ReactiveUI.Fody.Helpers.Reactive]
        public Routines_ProgrammeEditItemViewModel Item { get; set; } = default;
        #endregion Propriété - Élément

        #region Constructeurs
        public Routines_ProgrammeEditItemViewModelSelectable(string code, Routines_ProgrammeEditItemViewModel item)
        {
            Code = code;
            // The label is the description of the routine found for this code, followed by the
            // code in parentheses, so code "X" gives "<description> (X)".
            Name = RoutineExtension.GetRoutineOfCode(code).GetDescription() + " (" + code + ")";
            Item = item;
        }
        #endregion Constructeurs
    }
}
