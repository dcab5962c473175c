/*
 * Turns a SemaphoreSlim wait into a disposable lock: LockAsync awaits the semaphore and returns a
 * Releaser whose Dispose releases it, so a using block frees the slot even when its body throws.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm
{
    public static class SemaphoreSlimExtensions
    {
        /// <summary>Waits for the semaphore; disposing the result releases it.</summary>
        public static async Task<IDisposable> LockAsync(this SemaphoreSlim semaphore)
        {
            await semaphore.WaitAsync();
            return new Releaser(semaphore);
        }

        private sealed class Releaser : IDisposable
        {
            private readonly SemaphoreSlim semaphore;

            public Releaser(SemaphoreSlim semaphore)
            {
                this.semaphore = semaphore;
            }

            public void Dispose()
            {
                // Each Dispose call releases one count, so the result should be disposed exactly
                // once.
                semaphore.Release();
            }
        }
    }
}
