using SelvoFen.Entities_Lists;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Names piece UniqueEquipment of Contrat_VenteEditItemViewModel reads on a line.
    /// </summary>
    public partial class Detail_Contrat_VenteItemViewModel
    {
        /// <summary>
        /// The line's list row (AssociatedItem).
        /// </summary>
        public Vue_Detail_Contrat_Vente_List Vue_Detail_Contrat_Vente
        {
            get
            {
                return AssociatedItem;
            }
        }
    }
}
