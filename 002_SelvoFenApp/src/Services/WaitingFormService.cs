/*
 * Lets one piece of code wait for a result that another piece delivers later, matched by a string
 * key. InitializeAction reserves a key and EndActionAsync stores the result and marks it done.
 * WaitForActionEndingAsync polls every 100 ms until the entry is done, then removes it and returns
 * the stored value. A Mutex guards the shared dictionary during each step.
 */
using SelvoFen.Entities;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Services
{
    public class WaitingFormService : IDisposable
    {
        /// <summary>
        /// One entry per key. InProgress starts true and turns false only in EndActionAsync; value
        /// holds the delivered result.
        /// </summary>
        class WaitingForm
        {
            public object value;
            public bool InProgress = true;
        }

        #region Singleton

        static readonly Lazy<WaitingFormService> Instance = new Lazy<WaitingFormService>(
            () => new WaitingFormService(), System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);

        public static WaitingFormService Current { get { return Instance.Value; } }

        #endregion

        Dictionary<string, WaitingForm> waitings = new Dictionary<string, WaitingForm>();
        Mutex mutex = new Mutex();




        /// <summary>
        /// The key is the optional prefix followed by a new GUID, so each call gets its own key.
        /// Any failure here returns an empty string instead of a key.
        /// </summary>
        public string InitializeAction(string basecode = "")
        {
            try
            {
                this.mutex.WaitOne();
                var waitingForm = new WaitingForm();
                var key = basecode + Guid.NewGuid().ToString();


                waitings.Add(key, waitingForm);

                return key;
            }
            catch (Exception)
            {

            }
            finally
            {
                try {  this.mutex.ReleaseMutex(); }
                catch (Exception ex)
                {
 
                }
            }

            return string.Empty;

        }

        /// <summary>
        /// An unknown or already consumed key returns null at once, and a delivered null also
        /// returns null, so callers cannot tell these cases apart. A second waiter on the same key
        /// gets null after the first one removes the entry.
        /// </summary>
        public async Task<object> WaitForActionEndingAsync(string code)
        {
            try
            {
                while (true)
                {
                    // The lock is taken on each pass of the loop and released before the delay or in finally.
                    this.mutex.WaitOne();
                    if (!this.waitings.ContainsKey(code))
                    {
                        break;

                    }
                    else
                    {
                        WaitingForm value;
                        if (this.waitings.TryGetValue(code, out value))
                        {
                            // While the entry is still in progress, the lock is dropped below and
                            // the loop tries again after the delay.
                            if (!value.InProgress)
                            {
                                //Fin de la récupération des données
                                this.waitings.Remove(code);
                                return value.value;
                            }
                        }
                    }

                    // Releasing before the delay lets EndActionAsync take the lock; the next pass
                    // takes it again on whichever thread the await resumes on.
                    this.mutex.ReleaseMutex();
                    await Task.Delay(100);
                }

            }
            catch (Exception)
            {

            }
            finally
            {
                // The break and return paths leave this thread holding the lock, and this releases
                // it; the catch absorbs the error if the thread does not hold it.
                try { this.mutex.ReleaseMutex(); }
                catch (Exception ex)
                {
                }
            }

            return null;

        }

        /// <summary>
        /// The method has no await and finishes synchronously. An unknown key is ignored, so a
        /// result delivered after the waiter has left is dropped.
        /// </summary>
        public async Task EndActionAsync(string code, object content)
        {
            try
            {
                this.mutex.WaitOne();
                if (!this.waitings.ContainsKey(code))
                {
                    return;
                }

                WaitingForm value;

                if (this.waitings.TryGetValue(code, out value))
                {
                    // Both fields are set while the lock is held, so a waiter sees the value and
                    // the finished flag together.
                    value.value = content;
                    value.InProgress = false;
                }
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                try { this.mutex.ReleaseMutex(); }
                catch (Exception ex)
                {
                }
            }


        }

        #region IDisposable

        public void Dispose()
        {
        }

        #endregion
    }

}
