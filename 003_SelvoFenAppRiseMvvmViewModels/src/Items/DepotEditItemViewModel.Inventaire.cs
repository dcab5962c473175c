using System;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// A depot opened from an inventory (InventaireEditItemViewModel's relations): what ends the
    /// inventory and what opens one of its lines, handed by the inventory form.
    /// </summary>
    public partial class DepotEditItemViewModel
    {
        public Func<object, Task> TerminerInventaireAction { get; set; }
        public Func<object, Task> EditInventaire_ContenuViewModelAction { get; set; }
    }
}
