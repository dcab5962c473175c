/*
 * Extension helpers that start routines from the UI. The manual path records a Routines_Logs entry
 * naming the routine and the triggering event, then asks the log data store to execute that entry.
 * The other paths call the routine data store directly, sometimes after a confirmation box, and
 * report outcomes through the message box and flyout services. CallHistoryAsync builds a text
 * summary of past runs and shows it in a flyout.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Extensions;
using SelvoFen.RoutineScheduling;
using EnumsNET;

namespace SelvoFen.App.Rise.Mvvm.Helpers
{
    public static class RoutineExecution
    {
        /// <summary>
        /// Does nothing for a null routine. With executeAfter false the log entry is only added,
        /// and an insert failure is shown only when showError is true.
        /// </summary>
        public static async Task LaunchRoutine_ManualModeAsync(this Routine? routine, string eventTriggered = "", bool executeAfter = true, bool showError = true)
        {
            if (routine.HasValue)
            {
                // The name gets a manual suffix: eventTriggered "Save" gives "(MANUEL : Save)",
                // and a blank value gives "(MANUEL)".
                var timeStamp = new Routines_Logs
                {
                    Code_Routine = routine.Value.GetName(),
                    Date_Prevision = DateTime.Now,
                    EnCoursExecution = false,
                    Executee = false,
                    Resultat = null,
                    Nom_Routine = routine.GetDescription() + $"(MANUEL{(string.IsNullOrWhiteSpace(eventTriggered) ? string.Empty : $" : {eventTriggered}")})"
                };

                var result = await DataAccessService.Current.Routines_LogsDataStore.AddEntityAsync(timeStamp);

                // Item1 is the success flag of the insert, and Item2 is the stored entry that is
                // passed on for execution.
                if (!result.Item1)
                {
                    if (showError)
                    {
                        MessageBoxService.Current.ShowMessageBoxInformation("Erreur dans le lancement de la routine", true);
                    }
                }
                else if (executeAfter)
                {
                    await DataAccessService.Current.Routines_LogsDataStore.ExecuteAsync(result.Item2);
                }
            }
        }

        [Obsolete("Utiliser l'appel des routines logs à la place : exemple : await RoutineExecution.LaunchRoutine_ManualModeAsync(Routine.RoutineBlocageLotsAutomatique)")]
        public static async Task CallExecutionAsync(this BaseDataStoreCloudRoutine routine, string content = null)
        {
            if (routine != null)
            {
                var lastRun = await routine.GetLastExecutionAsync();

                if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Souhaitez-vous executer cette routine immédiatement ? " + $"{content}{System.Environment.NewLine}" + $"Date de dernière execution : {(lastRun.HasValue ? lastRun.Value.ToShortDateString() + " " + lastRun.Value.ToShortTimeString() : "pas d'historique")}", true))
                {
                    var test = await routine.ExecuteAsync();
                    // A null result or a null flag counts as success, so only an explicit false
                    // reports failure.
                    FlyoutService.Current.ShowFlyout("Execution routine", $"Routine exécutée, résultat : {(test?.Item2 == false ? "Echec" : "Réussite")}");
                }
            }
        }

        public static async Task ExecuteNowAutomaticAsync(this BaseDataStoreCloudRoutine routine)
        {
            if (routine != null)
            {
                await routine.ExecuteAsync();
            }
        }

        public static async Task CallHistoryAsync(this BaseDataStoreCloudRoutine routine, int ? count = 5)
        {
            if (routine != null)
            {
                var history = "Historique de la routine : ";
                var result = await routine.GetHistoryAsync();

                // The default of 5 stays unless null is passed, in which case every history entry
                // is taken.
                count ??= result?.Count ?? 0;

                await result.OrderByDescending(x => x.Item1).Take(count.Value).ForEachAsync(async x =>
                {
                    // Each line shows the run's date and time, its outcome and Item3; a null or
                    // true Item2 reads as success.
                    await Task.Run(() => history += System.Environment.NewLine + $"{x.Item1.ToShortDateString() + " " + x.Item1.ToShortTimeString()} : {(x?.Item2 == false ? "Echec" : "Réussite")} : {x.Item3}");
                });

                FlyoutService.Current.ShowFlyout("Historique", history);
            }
        }
    }
}
