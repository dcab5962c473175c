// Member the customer order screen (003 Items/Commande_ClientEditItemViewModel.SupplierOrders) reads on the
// purchase contract line row and that its first-commit file does not hold.
namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Detail_Contrat_Achat_List
    {
        /// <summary>
        /// Code of the contract's client as a number (the Misezo resellers' lines carry 560000).
        /// </summary>
        public long? Code_Client { get; set; }
    }
}
