/*
 * Holds at most one asynchronous handler for scanned string content: Initialize replaces any
 * earlier handler, RemoveAbonnement clears it, and ScanAsync passes content to whichever handler
 * is set at that moment.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Services
{
    public class ByPassScanService : IDisposable
    {
        private static Lazy<ByPassScanService> Instance { get; } = new Lazy<ByPassScanService>(() => new ByPassScanService(), LazyThreadSafetyMode.ExecutionAndPublication);
        public static ByPassScanService Current => Instance.Value;

        private Func<string, Task> actionToDo;

        public void Initialize(Func<string, Task> function)
        {
            actionToDo = function;
        }

        public void RemoveAbonnement()
        {
            actionToDo = null;
        }

        public async Task ScanAsync(string content)
        {
            // With no handler set, the call completes without doing anything, and exceptions from
            // the handler stop here instead of reaching the caller.
            if (actionToDo != null)
            {
                try
                {
                    await actionToDo(content);
                }
                catch (Exception ex)
                {

                }
            }
        }

        public void Dispose()
        {

        }
    }
}
