/*
 * Computes Prix_Base for an order line from the pricing tiers of its sale contract and returns
 * warning text, which is empty when no warning applies. The tiers are fetched asynchronously from
 * the data store, filtered and sorted, and one tier is chosen by comparing its Nb_UT with the
 * order's Nombre_Palette_Sol value. Choosing a tier that has a quote price sets Prix_Base as a
 * side effect.
 */
#region using

using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;

using SelvoFen.App.Enums;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

using ReactiveUI;

#endregion

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Detail_Commande_ClientItemViewModel : BaseDetailItemViewModel<Vue_Detail_Commande_Client_List, Detail_Commande_Client>
    {
        /// <summary>
        /// Needs both the order's Nombre_Palette_Sol value and Detail_Contrat. If either is
        /// missing, nothing is changed and an empty string is returned.
        /// </summary>
        private async Task<string> PrixBaseComputeAsync()
        {
            var _result = string.Empty;
            if (this.myCommande_Client?.Nombre_Palette_Sol?.Value is not null &&
                Detail_Contrat is not null)
            {
                var _tranches = await SelvoFen.App.Services.DataAccessService.Current
                    .Detail_Contrat_VenteDataStore
                    .GetTranchesAsync(Detail_Contrat?.Identifiant);
                // A nonzero pallet count drops tiers whose Nb_UT is zero, while a count of zero
                // keeps them all. The list is sorted ascending, which the fallbacks below rely on
                // to find the smallest tier at or above the count.
                var _tranche = _tranches
                    ?.Where(x => ((this.myCommande_Client.Nombre_Palette_Sol?.Value ?? 0) == 0) || (x.Nb_UT != 0))
                    .OrderBy(y => y.Nb_UT).ToList();
                // Picks the largest tier not above the count. With tiers 10 and 20, a count of 15
                // gives tier 10, a count of 25 gives 20, and a count of 5 gives none.
                var _tranche_pour_prix = (_tranche
                    ?.OrderByDescending(t => t.Nb_UT)
                    .Where(t => t.Nb_UT <= (this.myCommande_Client.Nombre_Palette_Sol?.Value ?? 0)).FirstOrDefault());
                if (_tranche_pour_prix is not null)
                {
                    // Only a matching tier with a quote price sets Prix_Base and returns without a
                    // warning. Otherwise a fallback tier with a quote price sets Prix_Base.
                    if (_tranche_pour_prix.Prix_Devis.HasValue)
                    {
                        this.Prix_Base = _tranche_pour_prix?.Prix_Devis;
                        return _result;
                    }
                    else
                    {
                        _tranche_pour_prix = _tranche
                        ?.FirstOrDefault(t => t.Nb_UT >= (this.myCommande_Client.Nombre_Palette_Sol?.Value ?? 0));
                        _tranche_pour_prix ??= _tranche?.OrderByDescending(y => y.Nb_UT)?.FirstOrDefault();
                    }
                }
                else
                {
                    // Falls back to the smallest tier at or above the count, or else to the
                    // largest tier. With tiers 10 and 20 and a count of 5, this yields tier 10.
                    _tranche_pour_prix = _tranche?.FirstOrDefault(t => t.Nb_UT >= (this.myCommande_Client.Nombre_Palette_Sol?.Value ?? 0));
                    _tranche_pour_prix ??= _tranche?.OrderByDescending(y => y.Nb_UT).FirstOrDefault();
                }

                if (_tranche_pour_prix is not null)
                {
                    if (_tranche_pour_prix.Prix_Devis.HasValue)
                    {
                        this.Prix_Base = _tranche_pour_prix.Prix_Devis;
                    }

                    // The warning is added only when the order has no line whose Code_Article is
                    // "990000". The fallback price is set either way.
                    if (this.myCommande_Client.Detail_Commande_Clients.Where(d => d.Code_Article == "990000")
                        .Count() < 1)
                    {
                        _result = $"{_result}{(_result != string.Empty ? Environment.NewLine : string.Empty)}" +
                            $"Aucun Franco inferieur ou égale au nombre de palette sol n'a été trouvé, le franco " +
                            $"{(_tranche_pour_prix is not null ? _tranche_pour_prix?.Nb_UT?.ToString() : string.Empty)}" +
                            $" a donc été appliqué.{Environment.NewLine}" +
                            $"Merci d'ajouter une ligne de transport ou d'augmenter la marchandise " +
                            $"pour atteindre le franco {(_tranche_pour_prix is not null ? _tranche_pour_prix?.Nb_UT?.ToString() : string.Empty)}";
                    }
                }
                else
                {
                    // Reached when the store returns no tiers or none survive the filter.
                    _result = $"{_result}{(_result != string.Empty ? Environment.NewLine : string.Empty)}" +
                        $"Aucun Franco n'est disponible sur le contrat de vente. Merci de mettre à jour le contrat ou " +
                        $"d'ajouter une ligne de transport.";
                }
            }

            // An empty result also covers a fallback tier when an order line with Code_Article
            // "990000" exists.
            return _result;
        }
    }
}
