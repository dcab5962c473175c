/*
 * Opens a report through a host-supplied async delegate and awaits it through
 * DispatcherService.RunOnUIAsync. The caller's task therefore finishes only after the host's
 * report task does. Nothing happens before Initialize.
 */
using SelvoFen.App.Enums;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.Services
{
    public class ReportingService : IDisposable
    {
        #region Singleton

        static readonly Lazy<ReportingService> Instance = new Lazy<ReportingService>(
            () => new ReportingService(), System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);

        public static ReportingService Current { get { return Instance.Value; } }

        #endregion

        /// <summary>
        /// The arguments are the report kind, the blockThread flag, an optional identifier and an
        /// optional dictionary of extra parameters, all passed through from ShowReportAsync.
        /// </summary>
        Func<Rapport, bool, long?, Dictionary<string, object>, Task> showReport;


        public void Initialize(Func<Rapport, bool, long?, Dictionary<string, object>, Task> _showReport)
        {
            showReport = _showReport;
        }

        public async Task ShowReportAsync(Rapport rapport, bool blockThread, long? identifiant, Dictionary<string, object> moreParameters = null)
        {
            if (showReport != null)
            {
                // moreParameters may be null; it is handed to the host without a default
                // dictionary.
                await DispatcherService.Current.RunOnUIAsync(async () =>
                {
                    await showReport(rapport, blockThread, identifiant, moreParameters);
                });
            }
        }

        #region IDisposable

        public void Dispose()
        {
        }

        #endregion
    }
}
