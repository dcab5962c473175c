using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;

namespace SelvoFen.Helpers
{
    /// <summary>
    /// Mails the application sends itself: a mail is built step by step (recipients, copies,
    /// subject, HTML body, attachments) as a MailToSend, then queued in the back end's
    /// MailToSends, whose server sends it. Addresses are separated by ';'.
    /// </summary>
    public static class MailSender
    {
        private static Func<string, Task<string>> senderNameFetcher;

        /// <summary>
        /// The function giving the name of the person behind a mail address (set by the shell
        /// from the employees).
        /// </summary>
        public static void SetSenderNameFetcher(Func<string, Task<string>> fetcher)
        {
            senderNameFetcher = fetcher;
        }

        public static MailToSend InitializeMail(string destinataires, string destinatairesCC = null)
        {
            return new MailToSend()
            {
                Destinataires = destinataires ?? string.Empty,
                DestinatairesCC = destinatairesCC ?? string.Empty,
                Sujet = string.Empty,
                Message = string.Empty,
            };
        }

        /// <summary>
        /// Adds the addresses to the copies already set.
        /// </summary>
        public static MailToSend WithCC(this MailToSend mail, string destinatairesCC)
        {
            if (!string.IsNullOrWhiteSpace(destinatairesCC))
                mail.DestinatairesCC = string.IsNullOrWhiteSpace(mail.DestinatairesCC) ? destinatairesCC : mail.DestinatairesCC.TrimEnd(';') + ";" + destinatairesCC;
            return mail;
        }

        public static MailToSend WithSubject(this MailToSend mail, string sujet)
        {
            mail.Sujet = sujet ?? string.Empty;
            return mail;
        }

        /// <summary>
        /// The subject starts with the tracking tag of the record (SuiviTags), so that the
        /// replies are filed with it.
        /// </summary>
        public static MailToSend WithSubjectWithTag(this MailToSend mail, string sujet, string tag, long identifiant)
        {
            return WithSubject(mail, SuiviTags.GetTag(tag, identifiant) + " " + (sujet ?? string.Empty));
        }

        public static MailToSend WithHtmlContent(this MailToSend mail, string message)
        {
            mail.Message = message ?? string.Empty;
            return mail;
        }

        /// <summary>
        /// A queued mail has no importance of its own (MailToSend holds none): it is sent as
        /// any other.
        /// </summary>
        public static MailToSend WithImportance(this MailToSend mail, bool important)
        {
            return mail;
        }

        /// <summary>
        /// Each attachment (content, file name) is written to the temporary folder; the names and
        /// paths of the files are kept on the mail, separated by ';'.
        /// </summary>
        public static MailToSend WithAttachments(this MailToSend mail, List<Tuple<MemoryStream, string>> attachments)
        {
            var noms = new List<string>();
            var chemins = new List<string>();

            foreach (var attachment in attachments ?? new List<Tuple<MemoryStream, string>>())
            {
                string dossier = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dossier);
                string chemin = Path.Combine(dossier, attachment.Item2);
                File.WriteAllBytes(chemin, attachment.Item1.ToArray());
                noms.Add(attachment.Item2);
                chemins.Add(chemin);
            }

            if (noms.Any())
            {
                mail.NomFichier = string.Join(";", new[] { mail.NomFichier }.Where(x => !string.IsNullOrEmpty(x)).Concat(noms));
                mail.CheminFichier = string.Join(";", new[] { mail.CheminFichier }.Where(x => !string.IsNullOrEmpty(x)).Concat(chemins));
            }
            return mail;
        }

        /// <summary>
        /// Queues the mail, dated now, neither sent nor cancelled. True when the back end took it.
        /// </summary>
        public static async Task<bool> SendMessageAsync(this MailToSend mail)
        {
            mail.Date_Envoi = DateTime.Now;
            mail.Envoye = false;
            mail.Annule = false;

            var result = await DataAccessService.Current.MailToSendDataStore.AddEntityAsync(mail);
            return result?.Item1 ?? false;
        }
    }
}
