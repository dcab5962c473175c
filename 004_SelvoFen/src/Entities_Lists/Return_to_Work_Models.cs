using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    /// <summary>
    /// An address with the contact to reach there (a client's delivery address, a supplier's
    /// address).
    /// </summary>
    public class Adresse_Contact
    {
        public long? Contact { get; set; }
        public Vue_Adresse_List Adresse { get; set; }
    }

    /// <summary>
    /// The account a contract belongs to.
    /// </summary>
    public class Account_Description
    {
        public string Compte { get; set; }
    }

    /// <summary>
    /// The e-marketing customer a contract version is linked to.
    /// </summary>
    public class Client_EmarketingConneXion
    {
        public string CustomerId { get; set; }
    }

    /// <summary>
    /// Free zones of a contract version's text (priority, ordered by, invoicing instruction,
    /// point-of-sale lines) and its discount ratio.
    /// </summary>
    public class Texte_Base
    {
        public string Zone_1 { get; set; }
        public string Zone_2 { get; set; }
        public string Zone_3 { get; set; }
        public string Zone_4 { get; set; }
        public string Zone_5 { get; set; }
        public string Zone_6 { get; set; }
        public string Zone_7 { get; set; }
        public decimal? Decimale_1 { get; set; }
    }

    /// <summary>
    /// The figures describing a contract version (its margin in percent).
    /// </summary>
    public class Contrat_Vente_Description
    {
        public decimal? Marge { get; set; }
    }
}
