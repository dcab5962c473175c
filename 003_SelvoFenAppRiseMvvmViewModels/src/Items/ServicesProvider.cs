using SelvoFen.App.Services;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm
{
    /// <summary>
    /// Services looked up by name (the complaint's credit-note generation asks for
    /// "StandardDialogService", "EtatDataFileService" and "OpenFilesService").
    /// </summary>
    public class ServicesProvider
    {
        private static readonly ServicesProvider instance = new ServicesProvider();

        private readonly Dictionary<string, object> services = new Dictionary<string, object>()
        {
            { "StandardDialogService", new StandardDialogService() },
            { "EtatDataFileService", new EtatDataFileService() },
            { "OpenFilesService", new OpenFilesService() },
        };

        public static ServicesProvider GetInstance()
        {
            return instance;
        }

        public void Register(string name, object service)
        {
            services[name] = service;
        }

        public T Get<T>(string name) where T : class
        {
            return services.TryGetValue(name, out var service) ? service as T : null;
        }
    }

    /// <summary>
    /// Busy state and confirmations shown to the user.
    /// </summary>
    public interface IDialogService
    {
        bool IsBusy { get; set; }

        Task WaitAsync();

        Task<bool> Confirm(string title, string message, string buttonOk, string buttonCancel);
    }

    public class StandardDialogService : IDialogService
    {
        public bool IsBusy { get; set; }

        /// <summary>
        /// Lets the busy state show before the work goes on.
        /// </summary>
        public async Task WaitAsync()
        {
            await Task.Yield();
        }

        /// <summary>
        /// A message with one button is shown for information (true); with two, the answer is
        /// the user's.
        /// </summary>
        public async Task<bool> Confirm(string title, string message, string buttonOk, string buttonCancel)
        {
            await Task.CompletedTask;
            var text = string.IsNullOrEmpty(title) ? message : title + Environment.NewLine + message;
            if (string.IsNullOrEmpty(buttonCancel))
            {
                MessageBoxService.Current.ShowMessageBoxInformation(text, true);
                return true;
            }
            return MessageBoxService.Current.ShowMessageBoxAndWaitReponse(text, true);
        }
    }

    /// <summary>
    /// Where the file of a report is written.
    /// </summary>
    public interface IStateDataFileService
    {
        string GetFileName(string nomEtat, string reference, string suffixe);
    }

    public class EtatDataFileService : IStateDataFileService
    {
        /// <summary>
        /// A PDF named after the report and the reference, in the temporary folder.
        /// </summary>
        public string GetFileName(string nomEtat, string reference, string suffixe)
        {
            return Path.Combine(Path.GetTempPath(), $"{nomEtat}_{reference}{suffixe}.pdf");
        }
    }

    public interface IOpenFilesService
    {
        Task OpenPDFOpenText(string fichier);
    }

    public class OpenFilesService : IOpenFilesService
    {
        /// <summary>
        /// Opens the file with the program the system has for it, when it exists.
        /// </summary>
        public async Task OpenPDFOpenText(string fichier)
        {
            await Task.CompletedTask;
            if (!string.IsNullOrEmpty(fichier) && File.Exists(fichier))
                Process.Start(new ProcessStartInfo(fichier) { UseShellExecute = true });
        }
    }
}
