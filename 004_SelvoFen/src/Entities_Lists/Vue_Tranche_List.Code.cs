namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Tranche_List
    {
        /// <summary>
        /// Code of the tranche (an order line's DLC tranche is chosen by it).
        /// </summary>
        public string Code { get; set; }
    }
}
