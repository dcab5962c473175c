/*
 * Keeps one asynchronous handler that shows a report from JSON text; ShowReportAsync runs it
 * through DispatcherService.Current.RunOnUIAsync and waits for it to finish.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Services
{
    public class CreditSafeReportService : IDisposable
    {
        private static Lazy<CreditSafeReportService> Instance { get; } = new Lazy<CreditSafeReportService>(() => new CreditSafeReportService(), LazyThreadSafetyMode.ExecutionAndPublication);
        public static CreditSafeReportService Current => Instance.Value;

        private Func<string, Task> showCreditSafeReport;

        public void Initialize(Func<string, Task> _showCreditSafeReport)
        {
            // A later call replaces the earlier handler.
            showCreditSafeReport = _showCreditSafeReport;
        }

        public async Task ShowReportAsync(string jsonData)
        {
            // Before Initialize has been called, the request is dropped and the method returns
            // without dispatching.
            if (showCreditSafeReport != null)
            {
                await DispatcherService.Current.RunOnUIAsync(async () => {
                    await showCreditSafeReport(jsonData);
                });
            }
        }

        public void Dispose()
        {

        }
    }
}
