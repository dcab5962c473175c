using System;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Whether the complaint's mail went out to the client, the supplier and the carrier, and
    /// whether the complaint is confirmed (no more mails are sent then).
    /// </summary>
    public partial class Reclamation
    {
        public Boolean IsEmailSendClient { get; set; }

        public Boolean IsEmailSendFournisseur { get; set; }

        public Boolean IsEmailSendTransporteur { get; set; }

        public Boolean IsConfirmed { get; set; }
    }
}
