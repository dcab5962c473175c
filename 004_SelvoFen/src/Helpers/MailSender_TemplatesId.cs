/*
 * A single template identifier, CONFIRMATION_COMMANDE_CLIENT, whose underlying value is 0.
 */
namespace SelvoFen.Helpers
{
    public enum MailSender_TemplatesId
    {
        CONFIRMATION_COMMANDE_CLIENT
    }
}
