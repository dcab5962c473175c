using SelvoFen.Entities;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// The inventory form's extra information (cadence defaults, movement types, discrepancy
    /// lists) is loaded once the form is filled, and again after each save.
    /// </summary>
    public partial class InventaireEditItemViewModel
    {
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Inventaire item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
            await LoadInformations();
            // The discrepancy lists the grids show and the Valider commands read, as the reload
            // button loads them.
            await LoadComparaisonsAsync(item, frombutton: true);
        }

        public override async Task ActionsToDoAndWaitAfterSaveAsync(long identifier, bool isAfterAdd)
        {
            await base.ActionsToDoAndWaitAfterSaveAsync(identifier, isAfterAdd);
            await LoadInformationsAfterSaveOrDelete();
        }
    }
}
