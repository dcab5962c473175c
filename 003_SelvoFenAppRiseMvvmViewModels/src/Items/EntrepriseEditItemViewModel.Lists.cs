namespace SelvoFen.Entities_Lists
{
    /// <summary>
    /// Accounting settings of a customer account: the payment, currency and return journals.
    /// </summary>
    public class Vue_Client_Comptabilite_List
    {
        public string JPAY { get; set; }
        public string DEVC { get; set; }
        public string JRET { get; set; }
        public string RETE { get; set; }
    }

    /// <summary>
    /// Due-date code of a customer account.
    /// </summary>
    public class Vue_Client_Comptabilite_Echeance_List : Vue_Client_Comptabilite_List
    {
        public string Code { get; set; }
    }

    /// <summary>
    /// Lettering code of a customer account.
    /// </summary>
    public class Vue_Client_Comptabilite_Lettrage_List : Vue_Client_Comptabilite_List
    {
        public string Code { get; set; }
    }

    /// <summary>
    /// Return journal of a customer account.
    /// </summary>
    public class Vue_Client_Comptabilite_RETE_List : Vue_Client_Comptabilite_List
    {
    }

    /// <summary>
    /// Parcel carrier a customer ships with, by its code.
    /// </summary>
    public class Vue_Messagerie_List
    {
        public string Code_Messagerie { get; set; }
    }

    /// <summary>
    /// Payment condition, by its name.
    /// </summary>
    public class Vue_Condition_Reglement_List
    {
        public string Nom { get; set; }
    }

    /// <summary>
    /// Paying account offered for a customer: its company name and customer code.
    /// </summary>
    public class Vue_Entreprise_Compte_Payeur_Simplified_List
    {
        public string Raison_Sociale { get; set; }
        public string Code_Client { get; set; }
    }

    /// <summary>
    /// Accounting boost option of a customer account.
    /// </summary>
    public class Boost
    {
    }
}
