using SelvoFen.Entities;
using Newtonsoft.Json;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    /// <summary>
    /// Shows one mail follow-up (sender, recipients, subject, HTML content, date) and its
    /// attachments; a double click on an attachment opens its file.
    /// </summary>
    public class SuiviReaderViewModel : ObservableViewModel
    {
        [Reactive]
        public string mail_from { get; set; }

        [Reactive]
        public string mail_to { get; set; }

        [Reactive]
        public string mail_cc { get; set; }

        [Reactive]
        public string mail_sujet { get; set; }

        [Reactive]
        public string mail_contenu { get; set; }

        [Reactive]
        public DateTime mail_date { get; set; }

        [Reactive]
        public Dictionary<string, string> Attachments { get; set; }

        [Reactive]
        public KeyValuePair<string, string>? SelectedAttachment { get; set; }

        public SuiviReaderViewModel(SUIVI_LAPS suivi) : base()
        {
            mail_from = suivi?.mail_from;
            mail_to = suivi?.mail_to;
            mail_cc = suivi?.mail_cc;
            mail_sujet = suivi?.mail_sujet;
            mail_contenu = suivi?.mail_contenu;
            mail_date = suivi?.mail_date ?? DateTime.MinValue;
            // Attachments are stored as JSON; an empty text gives no attachment.
            Attachments = JsonConvert.DeserializeObject<Dictionary<string, string>>(suivi?.Attachments ?? string.Empty) ?? new Dictionary<string, string>();

            EndConstructor();
        }

        public SuiviReaderViewModel(SuiviReaderClass suivi) : base()
        {
            mail_from = suivi?.mail_from;
            mail_to = suivi?.mail_to;
            mail_cc = suivi?.mail_cc;
            mail_sujet = suivi?.mail_sujet;
            mail_contenu = suivi?.mail_contenu;
            mail_date = suivi?.mail_date ?? DateTime.MinValue;
            Attachments = suivi?.Attachments ?? new Dictionary<string, string>();

            EndConstructor();
        }

        /// <summary>
        /// Opens the selected attachment with the program the system associates with it. Nothing
        /// happens when none is selected or its file does not exist.
        /// </summary>
        public void OpenAttachment()
        {
            string path = SelectedAttachment?.Value;
            if (!string.IsNullOrEmpty(path) && File.Exists(path))
            {
                Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
            }
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
