/*
 * Adds automatic delivery tranches to a sales-contract detail line and tracks which other detail
 * of the same contract is the parent of the selected article. AutoFillTranche reads the associated
 * contract's client and group, its transport rates and the line's pallets per truck, then calls
 * AddTrancheAuto once for each pallet count that is allowed and has a matching rate.
 * Details_Articles_Selected_ChangedAsync sets or clears DetailParentReferent from the selected
 * article's referent.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Entities_Views;
using Newtonsoft.Json;
using ReactiveUI;
using Splat;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Detail_Contrat_VenteItemViewModel : BaseDetailItemViewModel<Vue_Detail_Contrat_Vente_List, Detail_Contrat_Vente>
    {
        /// <summary>
        ///  Ajout de tranches de type FDR automatique
        /// </summary>
        public async Task AutoFillTranche(bool onlyLast)
        {
            var nbpalcamion = UVC_Palette_Camion;
            // With onlyLast set, the loop starts at the full truck count, so only the last tranche
            // is considered; otherwise every count from 1 up is tried.
            var onlyLastnb = onlyLast ? UVC_Palette_Camion.GetValueOrDefault(1) : 1;
            var client = await contratAssocie?.optimize_get_actualClient();
            var groupe = await contratAssocie?.optimize_get_actualgroupe();
            Vue_Client_List clientFinal = null;
            // The client's own flags win if any is set; otherwise the group's flags apply; if
            // neither has one set, clientFinal stays null and every count is allowed.
            if (client.Depart || client.Franco1 || client.Franco2 || client.Franco5 || client.Franco8 || client.Franco10 || client.Franco13 || client.Franco15 || client.Franco21)
            {
                clientFinal = client;
            }
            else if (groupe != null && (groupe.Depart || groupe.Franco1 || groupe.Franco2 || groupe.Franco5 || groupe.Franco8 || groupe.Franco10 || groupe.Franco13 || groupe.Franco15 || groupe.Franco21))
            {
                clientFinal = groupe;
            }

            // An empty Dep_Depot makes the rate lookup use Regroupement_Appro instead.
            var moyfind = await contratAssocie.optimize_get_tarifsMoyensTransport(Dep_Depot != string.Empty ? Dep_Depot : Regroupement_Appro, Dep_Client);
            IEnumerable<Vue_Tarif_Transport_Moyen_Global_List> listMoyTrans = moyfind?.Item1;
            // If UVC_Palette_Camion is null, the comparison is false and no tranche is added.
            for (var i = onlyLastnb; i <= nbpalcamion; i++)
            {
                var ok = false;
                switch (i)
                {
                    case 0:
                        ok = clientFinal?.Depart ?? true;
                        break;

                    case 1:
                        ok = clientFinal?.Franco1 ?? true;
                        break;

                    case 2:
                        ok = clientFinal?.Franco2 ?? true;
                        break;

                    case 5:
                        ok = clientFinal?.Franco5 ?? true;
                        break;

                    case 8:
                        ok = clientFinal?.Franco8 ?? true;
                        break;

                    case 10:
                        ok = clientFinal?.Franco10 ?? true;
                        break;

                    case 13:
                        ok = clientFinal?.Franco13 ?? true;
                        break;

                    case 15:
                        ok = clientFinal?.Franco15 ?? true;
                        break;

                    case 21:
                        ok = clientFinal?.Franco21 ?? true;
                        break;

                    // Counts with no flag of their own are always allowed.
                    default:
                        ok = true;
                        break;
                }

                if (ok)
                {
                    // The count is scaled to a 33-pallet truck before matching rates: with 30 per
                    // truck, i = 10 gives 10 / 30 * 33 = 11.
                    if (listMoyTrans?.Any(y => y.Nombre_Palette == Math.Round(i * 1d / (UVC_Palette_Camion ?? 33) * 33, 0)) ?? false)
                    {
                        await AddTrancheAuto(i);
                    }
                    else
                    {
                        // One message is shown for each allowed count that lacks a rate, so
                        // several can appear in one call.
                        MessageBoxService.Current.ShowMessageBoxInformation("Aucun tarif transport trouvé", true);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when DetailParentReferent has just been reassigned; false means it was
        /// unchanged or cleared.
        /// </summary>
        private async Task<bool> Details_Articles_Selected_ChangedAsync()
        {
            if (Articles_Selected?.Article_Referent != null &&
                contratAssocie?.Depot?.Value?.Direct != true &&
                contratAssocie?.DisableParentEnfant?.Value != true)
            {
                // The same referent is already set, so nothing changes.
                if (DetailParentReferent?.Article ==
                    Articles_Selected?
                        .Article_Referent)
                {
                    return false;
                }

                // This can yield null if no detail of the contract carries the referent article,
                // yet still returns true.
                DetailParentReferent =
                    contratAssocie.Details_Version1?.Value?.FirstOrDefault(x =>
                        x.Article == Articles_Selected?.Article_Referent);
                return true;
            }

            // Cleared when there is no referent, the depot is direct, or parent-child links are
            // disabled.
            DetailParentReferent = null;
            return false;
        }
    }
}
