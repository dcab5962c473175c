namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Type_Cout_Supplementaire_List
    {
        /// <summary>
        /// Short name of the cost type: it names the cost's row in a contract line's cost table.
        /// </summary>
        public string Code { get; set; }
    }
}
