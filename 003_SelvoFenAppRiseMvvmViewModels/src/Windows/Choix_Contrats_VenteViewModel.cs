/*
 * Backs a sales-contract picking window; Result starts false. The constructor fetches contract
 * view items and keeps those with MappedInformation_Valide set. It wraps each in a
 * SelectableObject and adds it to List. The fetch runs on the thread pool, but the constructor
 * waits for it, so List is complete before EndConstructor.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using ReactiveUI.Fody.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Extensions;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    public class Choix_Contrats_VenteViewModel : ObservableViewModel
    {
        [Reactive]
        public bool Result { get; set; }

        [Reactive]
        public BindingList<SelectableObject<Entities_Lists.Vue_Contrat_Vente_List>> List { get; set; }

        public Choix_Contrats_VenteViewModel():base()
        {
            Result = false;
            List = new BindingList<SelectableObject<Entities_Lists.Vue_Contrat_Vente_List>>();
            Task.Run(async () =>
            {
                (await DataAccessService.Current.Contrat_VenteDataStore.GetViewItemsAsync(false)).Where(x => x.MappedInformation_Valide).ForEach(x =>
                {
                    SelectableObject<Entities_Lists.Vue_Contrat_Vente_List> item = new SelectableObject<Entities_Lists.Vue_Contrat_Vente_List>(x);
                    List.TryToAdd(item);
                });
            }).Wait();
            EndConstructor();
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
