using System;
using System.Threading.Tasks;
using SelvoFen.App.Services;
using SelvoFen.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Sends the R29: the report of the supplier orders that could not be generated for a customer
    /// order.
    /// </summary>
    public interface IR29Sender
    {
        void Send(string r29);
    }

    /// <summary>
    /// Sends the R29 by mail to the account manager who entered the order: the connected user's
    /// employee, at their professional address. Nothing is sent when that address is unknown.
    /// </summary>
    public class ChargeAffaireR29Sender : IR29Sender
    {
        private readonly DataAccessService dataAccess;

        public ChargeAffaireR29Sender(DataAccessService dataAccess)
        {
            this.dataAccess = dataAccess;
        }

        /// <summary>
        /// The mail is queued in the background; the report's lines become HTML line breaks.
        /// </summary>
        public void Send(string r29)
        {
            _ = SendAsync(r29);
        }

        private async Task<bool> SendAsync(string r29)
        {
            var salarie = await dataAccess.SalarieDataStore.GetViewItemAsync(ShellViewModel.Current?.ConnectedUser?.Salarie);
            if (string.IsNullOrEmpty(salarie?.Email_Pro))
                return false;

            return await MailSender.InitializeMail(salarie.Email_Pro)
                .WithSubject("R29 : commandes fournisseur non générées")
                .WithHtmlContent((r29 ?? string.Empty).Replace(Environment.NewLine, "<br />"))
                .SendMessageAsync();
        }
    }
}
