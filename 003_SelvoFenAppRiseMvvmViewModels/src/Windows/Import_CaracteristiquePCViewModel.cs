/*
 * Loads Caracteristique_Physico_Chimique view items from the shared data access service into
 * selectable rows. List_All holds every row, and LoadList points List at that same collection. The
 * constructor calls LoadList before the fetch, so rows added to List_All show up through List.
 */
using System.ComponentModel;
using System.Threading.Tasks;

using ReactiveUI.Fody.Helpers;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    public class Import_CaracteristiquePCViewModel : ObservableViewModel
    {
        [Reactive]
        public bool Result { get; set; }

        [Reactive]
        public BindingList<SelectableObject<Vue_Caracteristique_Physico_Chimique_List>> List { get; set; }

        [Reactive]
        public BindingList<SelectableObject<Vue_Caracteristique_Physico_Chimique_List>> List_All { get; set; }

        public async Task RefreshFiltersAsync()
        {
            // Completes at once and leaves both lists unchanged.
            await Task.Delay(0);
        }

        public void LoadList()
        {
            // Assigns the reference, not a copy, so both properties share one BindingList.
            List = List_All;
        }

        public Import_CaracteristiquePCViewModel() : base()
        {
            Result = false;
            List_All = new BindingList<SelectableObject<Vue_Caracteristique_Physico_Chimique_List>>();
            LoadList();
            Task.Run(async () =>
            {
                (await DataAccessService.Current.Caracteristique_Physico_ChimiqueDataStore.GetViewItemsAsync())
                        .ForEachAsync(async x => List_All.TryToAdd(new SelectableObject<Vue_Caracteristique_Physico_Chimique_List>(x)));
            }).Wait();
            EndConstructor();
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
