/*
 * Plays a sound of a given SoundType through an async delegate the host registers in Initialize.
 * Before that, PlayAsync completes at once without playing anything.
 */
using System;
using System.Threading.Tasks;

namespace SelvoFen.App.Services
{
    public class SoundService : IDisposable
    {
        #region Singleton

        static readonly Lazy<SoundService> Instance = new Lazy<SoundService>(
            () => new SoundService(), System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);

        public static SoundService Current { get { return Instance.Value; } }

        #endregion

        Func<SoundType, Task> play;

        public void Initialize(Func<SoundType, Task> _play)
        {
            this.play = _play;
        }

        /// <summary>
        /// The returned task completes when the host's playback task does, so awaiting it waits for
        /// whatever the host treats as finished.
        /// </summary>
        public async Task PlayAsync(SoundType soundType)
        {
            if (this.play != null)
            {
                await this.play(soundType);
            }
        }
        #region IDisposable

        public void Dispose()
        {
        }

        #endregion
    }

}
