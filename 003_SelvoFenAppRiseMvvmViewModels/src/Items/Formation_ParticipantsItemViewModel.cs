/*
 * Builds the editable row for one participant of a training session, wrapping a participant list
 * entry and its entity. The staged initializers work in sequence: stage 0 registers a task that
 * loads the employee choices into List_Salaries, and stage 1 then reads that list to pick
 * Participant, so the list must be filled before stage 1 runs. Stage 3 keeps Salarie synchronized
 * with whatever Participant is chosen. Stage 4 copies training and reminder dates from the parent
 * session, and ToNewEntitySpecifics writes the chosen employee's id back into the entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SelvoFen.App.Services;
using SelvoFen.Attributes;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Represents an item for the ListFormation_Participants view model.
    /// </summary>
    public class Formation_ParticipantsItemViewModel : ObservableItemViewModel<SelvoFen.Entities_Lists.Vue_Formation_Participants_List, SelvoFen.Entities.Formation_Participants>
    {
        #region Properties
        [Reactive]
        public long Identifiant { get; set; }

        [Reactive]
        public long Formation { get; set; }

        [Reactive]
        public Boolean Absent { get; set; }

        [Reactive]
        public long Salarie { get; set; }

        [Reactive]
        public DateTime? Date_Formation { get; set; }

        [Reactive]
        public DateTime? Date_Rappel { get; set; }

        /// <summary>
        /// Looked up from the shared service by key on every access rather than stored, so it
        /// reflects whatever session the service currently holds.
        /// </summary>
        public FormationEditItemViewModel myFormation => SelvoFen.App.Services.ByPassService_WithReturn.Current.Get<FormationEditItemViewModel>(SelvoFen.App.Services.ByPassService_WithReturn_Keys.Formation);
        #endregion

        #region Constructors
        public Formation_ParticipantsItemViewModel() : base(null)
        {
            EndConstructor();
        }

        public Formation_ParticipantsItemViewModel(SelvoFen.Entities_Lists.Vue_Formation_Participants_List item) : base(item)
        {
            EndConstructor();
        }
        #endregion

        #region Choices
        #region Participant
        [HideAttribute(true)]
        [Reactive]
        public SelvoFen.Entities_Lists.Vue_Salarie_List Participant { get; set; }
        #endregion
        #region List_Salaries
        [HideAttribute(true)]
        [Reactive]
        public List<Entities_Lists.Vue_Salarie_List> List_Salaries { get; set; }
        #endregion
        #endregion

        #region Initialize entity
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
            AddLoadListTask(async () =>
            {
                var temp_Salarie = await DataAccessService.Current.SalarieDataStore.GetViewItemsAsync(false);
                // Keeps only employees whose Parti flag is false and sorts them by Nom, giving the
                // selectable choices.
                List_Salaries = temp_Salarie.Where(s => s.Parti == false).OrderBy(s => s.Nom).ToList();
            });
        }

        public override async Task Initialize_1_FKAsync(SelvoFen.Entities_Lists.Vue_Formation_Participants_List item)
        {
            await base.Initialize_1_FKAsync(item);

            // Matches the entry's Salarie, or the connected user's Salarie when the item or its
            // Salarie is null, which preselects the current user on a new row; Participant stays
            // null if nothing matches.
            Participant = List_Salaries.FirstOrDefault(x => x.Identifiant == (item?.Salarie ?? ShellViewModel.Current.ConnectedUser?.Salarie));

            // The entry's employee can be missing from the filtered list, so it is fetched on its
            // own and appended, letting an existing row still show its participant.
            if (Participant == null && item?.Salarie != null)
            {
                var salariedeleted = await DataAccessService.Current.SalarieDataStore.GetViewItemAsync(item?.Salarie, false);

                if (salariedeleted != null)
                {
                    List_Salaries.Add(salariedeleted);
                    Participant = List_Salaries.FirstOrDefault(x => x.Identifiant == item?.Salarie);
                }
            }

        }

        public override async Task Initialize_2_NNAsync(SelvoFen.Entities_Lists.Vue_Formation_Participants_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }

        public override async Task Initialize_3_WhenAnyAsync(SelvoFen.Entities_Lists.Vue_Formation_Participants_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);

            #region WhenAnyValue
            // WhenAnyValue emits the current value on subscription, so Salarie is set immediately
            // and afterwards on each change; clearing the selection sets it to 0.
            this.WhenAnyValue(x => x.Participant).Subscribe(x =>
            {
                if (x != null)
                {
                    Salarie = Participant.Identifiant;
                }
                else
                {
                    Salarie = 0;
                }
            });
            #endregion
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(SelvoFen.Entities_Lists.Vue_Formation_Participants_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);

            // Uses the first participant in the session that has a date, so the new row inherits
            // it; for example, if only the second participant has a date, that date is copied. If
            // none has one, the value is left unchanged.
            if (myFormation?.Formation_Participants?.Any(fd => fd.Date_Formation != null) == true)
            {
                Date_Formation = myFormation?.Formation_Participants?.FirstOrDefault(fd => fd.Date_Formation != null)?.Date_Formation;
            }

            if (myFormation?.Formation_Participants?.Any(fd => fd.Date_Rappel != null) == true)
            {
                Date_Rappel = myFormation?.Formation_Participants?.FirstOrDefault(fd => fd.Date_Rappel != null)?.Date_Rappel;
            }
        }

        #endregion

        #region Methods
        #region ToEntity
        public override Entities_Lists.Vue_Formation_Participants_List ToNewEntitySpecifics(Entities_Lists.Vue_Formation_Participants_List item)
        {
            // Falls back to 0 when no participant is selected, matching the value the subscription
            // assigns to Salarie.
            item.Salarie = Participant?.Identifiant ?? 0;
            return item;
        }
        #endregion
        #endregion
    }
}
