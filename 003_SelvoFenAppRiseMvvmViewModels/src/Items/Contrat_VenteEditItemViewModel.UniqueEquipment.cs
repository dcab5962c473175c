/*
 * Finds the one sale-contract detail line flagged as SelvoFen equipment among the cached child
 * view models and returns true with that line's Identifiant. If there are zero lines or several,
 * it returns false with long.MaxValue.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Contrat_VenteEditItemViewModel : BaseContratEditItemViewModel<Contrat_Vente>
    {
        public async Task<Tuple<bool, long>> RetourneEquipementSelvoFenUniqueAsync()
        {
            // A child whose Vue_Detail_Contrat_Vente is null is treated as not flagged, because
            // the null-conditional gives null and null == true is false.
            List<Detail_Contrat_VenteItemViewModel> detailContratVente = forChildrenToOptimize_Vue_Detail_Contrat_Vente.Where(x => x.Vue_Detail_Contrat_Vente?.Equipement_SelvoFen == true)?.ToList() ?? new List<Detail_Contrat_VenteItemViewModel>();

            if (detailContratVente.Count != 1)
            {
                // long.MaxValue is what callers receive when there is no single match, so they
                // should check the boolean first.
                return new Tuple<bool, long>(false, long.MaxValue);
            }
            else
            {
                return new Tuple<bool, long>(true, detailContratVente[0].Identifiant);
            }
        }
    }
}
