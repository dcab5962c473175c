/*
 * Backs a window that offers a sales contract's lines as selectable items, none filtered out;
 * Result starts false. The constructor waits on LoadDatasAsync. Because that method is public and
 * does not clear List first, calling it again adds to the existing items.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using ReactiveUI.Fody.Helpers;
using SelvoFen.Extensions;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    public class Choix_Details_Contrat_VenteViewModel : ObservableViewModel
    {
        [Reactive]
        public bool Result { get; set; }

        [Reactive]
        public BindingList<SelectableObject<Entities_Lists_Light.Vue_Detail_Contrat_Vente_List_Light>> List { get; set; }

        /// <summary>
        /// Lists the lines of the last version of the sales contract before the window shows them.
        /// </summary>
        public Choix_Details_Contrat_VenteViewModel(long? idcv) : base()
        {
            Result = false;
            List = new BindingList<SelectableObject<Entities_Lists_Light.Vue_Detail_Contrat_Vente_List_Light>>();
            // A null idcv reaches the data store as 0.
            Task.Run(async () => await LoadDatasAsync(idcv)).Wait();
            EndConstructor();
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        public async Task LoadDatasAsync(long? idcv)
        {
            (await DataAccessService.Current.Contrat_VenteDataStore.GetDetails_Contrat_VenteOfLastVersionLightAsync(idcv.GetValueOrDefault())).ForEach(x =>
            {
                var item = new SelectableObject<Entities_Lists_Light.Vue_Detail_Contrat_Vente_List_Light>(x);
                List.TryToAdd(item);
            });
        }
    }
}
