using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.Extensions
{
    /// <summary>
    /// The complaint's mail to the client, the supplier or the carrier (their addresses on the
    /// complaint), and the progress of its sending on the complaint's row.
    /// </summary>
    public static class ReclamationMailExtensions
    {
        public static Task<bool> EnvoyerMailClient(this Reclamation reclamation) => EnvoyerMail(reclamation, reclamation.Mails_Client);

        public static Task<bool> EnvoyerMailFournisseur(this Reclamation reclamation) => EnvoyerMail(reclamation, reclamation.Mails_Fournisseur);

        public static Task<bool> EnvoyerMailTransporteur(this Reclamation reclamation) => EnvoyerMail(reclamation, reclamation.Mails_Transporteur);

        /// <summary>
        /// No address, no mail (false).
        /// </summary>
        private static async Task<bool> EnvoyerMail(Reclamation reclamation, string destinataires)
        {
            if (reclamation == null || string.IsNullOrWhiteSpace(destinataires))
                return false;
            var mail = MailSender.InitializeMail(destinataires)
                .WithSubject($"Réclamation {reclamation.Numero}")
                .WithHtmlContent(reclamation.Echanges_Objet ?? reclamation.Commentaire ?? string.Empty);
            return await MailSender.SendMessageAsync(mail);
        }

        public static Task ProgressInitializeAsync(this Vue_Reclamation_List reclamation, int etape, string texte)
        {
            return Task_Service.Current.StartTaskAsync(reclamation, $"{etape}", () => texte, false, false);
        }

        public static Task ProgressEndedAsync(this Vue_Reclamation_List reclamation, string texte)
        {
            return Task_Service.Current.EndTaskAsync(reclamation, true);
        }
    }
}
