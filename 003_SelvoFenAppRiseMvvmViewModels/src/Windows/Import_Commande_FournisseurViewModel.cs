/*
 * Builds a selectable list of purchase contract detail lines for a supplier order to import.
 * IniAsync keeps the supplier's valid contracts that cover the delivery date, then appends each
 * eligible detail to List. List must already be assigned, since it is only added to here.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    public class Import_Commande_FournisseurViewModel : ObservableViewModel, IDisposable
    {
        [Reactive]
        public bool Result { get; set; }

        [Reactive]
        public BindingList<SelectableObject<Vue_Detail_Contrat_Achat_List>> List { get; set; }

        public async Task IniAsync(Commande_FournisseurEditItemViewModel commande)
        {
            var contrats = (await DataAccessService.Current.FournisseurDataStore.GetContrat_AchatsAsync(commande.Fournisseur?.Value))
                            .Where(x => x.MappedInformation_Valide && x.Date_Debut <= commande.Date_Livraison?.Value && x.Date_Fin.AddDays(1) > commande.Date_Livraison?.Value);
            await contrats.ForEachAsync(async x =>
            {
                var details = await DataAccessService.Current.Contrat_AchatDataStore.GetDetails_Contrat_AchatAsync(x);
                // A line qualifies if its quantity is null or zero, or it still has quantity
                // remaining, and it is not archived.
                details.Where(y => (y.Quantite.GetValueOrDefault() == 0 || y.Qte_Restante > 0) && !y.Archive).ForEach(y => List.TryToAdd(new SelectableObject<Vue_Detail_Contrat_Achat_List>(y)));   
            });
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
