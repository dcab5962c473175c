using static SelvoFen.Logic.Enums;

namespace SelvoFen.Entities_Lists_Light
{
    public partial class Vue_Detail_Contrat_Vente_List_Light
    {
        /// <summary>
        /// How the contract line is sold (by unit, or, when empty, by the pallet bracket).
        /// </summary>
        public Sell_By? Sell_By { get; set; }
    }
}
