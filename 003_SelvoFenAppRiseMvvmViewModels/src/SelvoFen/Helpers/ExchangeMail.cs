namespace SelvoFen.Helpers
{
    /// <summary>
    /// Mailboxes of the company's mail server.
    /// </summary>
    public static class ExchangeMail
    {
        /// <summary>
        /// The tracking mailbox, copied on the mails whose replies are followed (SUIVI_LAPS).
        /// </summary>
        public const string MAIL_SUIVI = "suivi@entreprise.example";
    }
}
