namespace SelvoFen.Mapping
{
    /// <summary>
    /// Details of an e-marketing customer form.
    /// </summary>
    public class EcxCustomerFormDetailsDataView
    {
        public EcxCustomerFormGeneralInformation GeneralInformation { get; set; }
    }

    /// <summary>
    /// General part of an e-marketing customer form: the biller's reference of the customer.
    /// </summary>
    public class EcxCustomerFormGeneralInformation
    {
        public string BillerReferenceNumber { get; set; }
    }
}
