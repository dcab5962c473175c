/*
 * Tracks background work by owner object: StartTaskAsync records a title and a text function for
 * the owner, and EndTaskAsync removes that entry. IsRunning and Texte read the entry meanwhile.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace SelvoFen.App.Services
{
    /// <summary>
    /// Background work started by a view model: its title and current text while it runs.
    /// </summary>
    public class Task_Service
    {
        public static Task_Service Current { get; } = new Task_Service();

        private readonly ConcurrentDictionary<object, Tuple<string, Func<string>>> enCours = new ConcurrentDictionary<object, Tuple<string, Func<string>>>();

        public bool IsRunning(object owner) => enCours.ContainsKey(owner);

        /// <summary>
        /// The text function is called on each read, so the text stays current. An owner with no
        /// entry, or with a null function, gives null.
        /// </summary>
        public string Texte(object owner) => enCours.TryGetValue(owner, out var t) ? t.Item2?.Invoke() : null;

        public async Task StartTaskAsync(object owner, string titre, Func<string> texte, bool bloquant, bool annulable)
        {
            // A second start by the same owner replaces its earlier entry.
            enCours[owner] = new Tuple<string, Func<string>>(titre, texte);
            await Task.CompletedTask;
        }

        public async Task EndTaskAsync(object owner, bool succes)
        {
            enCours.TryRemove(owner, out _);
            await Task.CompletedTask;
        }
    }
}
