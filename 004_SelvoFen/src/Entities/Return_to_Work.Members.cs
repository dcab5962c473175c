using Newtonsoft.Json;
using SelvoFen.Attributes;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Contact: its professional tag (the name the 'Return to Work' mail is tagged with).
    /// </summary>
    public partial class Contact
    {
        [Hide(true)]
        public string Tag_Pro { get; set; }
    }

    /// <summary>
    /// Client: the description and web site printed as the selling client.
    /// </summary>
    public partial class Client
    {
        [Hide(true)]
        public string Description { get; set; }
        [Hide(true)]
        public string Site_Web { get; set; }
    }

    /// <summary>
    /// The status name is its label.
    /// </summary>
    public partial class Statut_Contrat
    {
        [Hide(true)]
        [JsonIgnore]
        public string Nom { get => Libelle; set => Libelle = value; }
    }

    /// <summary>
    /// The currency name is its label.
    /// </summary>
    public partial class Devise
    {
        [Hide(true)]
        [JsonIgnore]
        public string Nom { get => Libelle; set => Libelle = value; }
    }

    /// <summary>
    /// Bank details under the names of a RIB: BIC (SWIFT), bank code, branch code, RIB key.
    /// </summary>
    public partial class Informations_Bancaire
    {
        [JsonIgnore]
        public string BIC { get => SWIFT; set => SWIFT = value; }
        [JsonIgnore]
        public string Code_Banque { get => Banque; set => Banque = value; }
        [JsonIgnore]
        public string Code_Guichet { get => Guichet; set => Guichet = value; }
        [JsonIgnore]
        public string Cle_Rib { get => Cle; set => Cle = value; }
    }

    /// <summary>
    /// Someone's forecast contact on an account: the mail and professional tag to send to.
    /// </summary>
    public class Customer_Foresight : SelvoFen.Entities.Base.EntityWithCreationInformations
    {
        public string Compte { get; set; }
        public string Mail { get; set; }
        public string Tag_Pro { get; set; }
    }

    /// <summary>
    /// An e-marketing customer form (its details in Data).
    /// </summary>
    public class EcxCustomerForm : SelvoFen.Entities.Base.EntityWithCreationInformations
    {
        public string CustomerId { get; set; }
        public SelvoFen.Mapping.EcxCustomerFormDetailsDataView Data { get; set; }
    }
}
