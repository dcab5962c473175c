using System;
using System.Collections.Generic;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    /// <summary>
    /// The fields of one mail follow-up handed to the follow-up reader window. Attachments maps
    /// each attachment's name to its file path.
    /// </summary>
    public class SuiviReaderClass
    {
        public string mail_from { get; set; }
        public string mail_to { get; set; }
        public string mail_cc { get; set; }
        public string mail_sujet { get; set; }
        public string mail_contenu { get; set; }
        public DateTime mail_date { get; set; }
        public Dictionary<string, string> Attachments { get; set; }
    }
}
