using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Constructors the inventory list page calls: a new inventory, and an inventory to edit or
    /// duplicate handed as the entity (its list row when it is one, else a row filled from it).
    /// </summary>
    public partial class InventaireEditItemViewModel
    {
        public InventaireEditItemViewModel() : this((Vue_Inventaire_List)null)
        {
        }

        public InventaireEditItemViewModel(Inventaire item)
            : this(item as Vue_Inventaire_List ?? (item == null ? null : new Vue_Inventaire_List().SetParent(item)))
        {
        }
    }
}
