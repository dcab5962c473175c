using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Entities;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Contrat_VenteEditItemViewModel : BaseContratEditItemViewModel<Contrat_Vente>
    {
        /// <summary>
        /// Waits until what the contract's keys are linked against is loaded: the lists queued by
        /// Initialize_0_LoadListsAsync (articles, depots, clients) and the foreign key and line
        /// loads queued since (AddLoadFKTask, AddLoadNNTask). getSelf (piece Recalcul) reads them after.
        /// </summary>
        async Task getLinks(Contrat_Vente item)
        {
            await Task.WhenAll(ListTachesLoadList.ToArray());
            await Task.WhenAll(ListTachesLoadFK.ToArray());
            await Task.WhenAll(ListTachesLoadNN.ToArray());
        }
    }
}
