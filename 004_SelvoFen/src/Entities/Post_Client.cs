using System;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Postal code of a client's delivery (its text is the first part of the VAT key
    /// "postal code.year.article").
    /// </summary>
    public class Post_Client : EntityWithoutCreationInformations
    {
        public String Code_String { get; set; }
    }

    public partial class Client
    {
        public Int64? Post_Client { get; set; }
    }
}
