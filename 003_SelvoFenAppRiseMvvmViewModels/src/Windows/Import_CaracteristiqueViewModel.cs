/*
 * Loads Caracteristique view items from the shared data access service into selectable rows for a
 * window whose Result starts false. List_All collects every row. LoadList runs before the fetch
 * and points List at that same collection, so rows added later appear through List without another
 * assignment.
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
    public class Import_CaracteristiqueViewModel : ObservableViewModel
    {
        [Reactive]
        public bool Result { get; set; }

        [Reactive]
        public BindingList<SelectableObject<Vue_Caracteristique_List>> List { get; set; }

        [Reactive]
        public BindingList<SelectableObject<Vue_Caracteristique_List>> List_All { get; set; }

        public async Task RefreshFiltersAsync()
        {
            await Task.Delay(0);
        }

        public void LoadList()
        {
            // Shares the List_All instance rather than copying it; calling this again after
            // replacing List_All rebinds List.
            List = List_All;
        }

        public Import_CaracteristiqueViewModel() : base()
        {
            Result = false;
            List_All = new BindingList<SelectableObject<Vue_Caracteristique_List>>();
            LoadList();
            Task.Run(async () =>
            {
                (await DataAccessService.Current.CaracteristiqueDataStore.GetViewItemsAsync())
                        .ForEachAsync(async x => List_All.TryToAdd(new SelectableObject<Vue_Caracteristique_List>(x)));
            }).Wait();
            EndConstructor();
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
