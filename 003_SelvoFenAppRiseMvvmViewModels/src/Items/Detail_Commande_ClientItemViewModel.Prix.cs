using ReactiveUI.Fody.Helpers;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// The line's price worked out again from its sales contract line (the order form's
    /// RecalculateTotal(date, reloadtransport)), kept beside the line's own price so the two can
    /// be compared.
    /// </summary>
    public partial class Detail_Commande_ClientItemViewModel
    {
        /// <summary>
        /// Price found on the contract line.
        /// </summary>
        [Reactive] public double? PA { get; set; }

        /// <summary>
        /// Price excluding tax the contract gives the line (0 for a free order).
        /// </summary>
        [Reactive] public double? PA_HT { get; set; }

        /// <summary>
        /// The line's total at PA_HT, rounded as CalculTotal rounds the line's total.
        /// </summary>
        public double? Total_Calcul => Math.Round((Quantite ?? 1) * (Math.Round(PA_HT ?? 0, 3)), 2);

        /// <summary>
        /// True when the order is free: a customer flagged Gratuite or a sample depot.
        /// </summary>
        public bool Is_Gratuite => myCommande_Client?.Client?.Value?.Gratuite == true || myCommande_Client?.Depot?.Value?.IsEchantillons == true;

        /// <summary>
        /// True when the contract of the contract line runs on the date: from its start date to its
        /// end date included, as for the contract lines offered for import (a date or a bound not
        /// known does not exclude it).
        /// </summary>
        private static bool Runs_On(Vue_Detail_Contrat_Vente_List_Light detail, DateTime? date)
        {
            if (date == null)
                return true;
            return (detail.MappedInformation_Contrat_Vente_Date_Debut == null || detail.MappedInformation_Contrat_Vente_Date_Debut <= date)
                && (detail.MappedInformation_Contrat_Vente_Date_Fin == null || detail.MappedInformation_Contrat_Vente_Date_Fin.Value.AddDays(1) > date);
        }

        /// <summary>
        /// Unit price of the line's contract line (its base price, else its unit price), read
        /// from the store; empty when the line has no contract line, or when the contract does not
        /// run on the given date.
        /// </summary>
        public async Task<string> Get_PA(DateTime? date)
        {
            if (Detail_Contrat == null)
                return string.Empty;
            if (!Runs_On(Detail_Contrat, date))
                return string.Empty;
            var detail_contrat = await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetViewItemAsync(Detail_Contrat.Identifiant);
            return (detail_contrat?.Prix_Base ?? detail_contrat?.Prix_Unitaire)?.ToString() ?? string.Empty;
        }

        /// <summary>
        /// Brackets (tranches) of the line's contract line as last read, and the contract line
        /// they belong to; none until LoadTranches_Detail_ContratAsync has run.
        /// </summary>
        private List<Vue_Tranche_List> tranches_Detail_Contrat;
        private long? tranches_Detail_Contrat_Identifiant;

        /// <summary>
        /// Reads the brackets of the line's contract line, for Get_Prix.
        /// </summary>
        public async Task LoadTranches_Detail_ContratAsync()
        {
            tranches_Detail_Contrat = Detail_Contrat == null ? null
                : (await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetTranchesAsync(Detail_Contrat.Identifiant))?.ToList();
            tranches_Detail_Contrat_Identifiant = Detail_Contrat?.Identifiant;
        }

        /// <summary>
        /// Price of the line for the given contract line and floor pallet count: the quote price of
        /// the largest bracket not above the count (brackets of 0 units left out once a count is
        /// given), as PrixBaseComputeAsync picks it; else the base price the line holds. Empty for
        /// another contract line or a contract that does not run on the given date.
        /// </summary>
        public string Get_Prix(Vue_Detail_Contrat_Vente_List_Light detail, int nombre_Palette_Sol, DateTime? date)
        {
            if (detail == null || detail.Identifiant != Detail_Contrat?.Identifiant)
                return string.Empty;
            if (!Runs_On(detail, date))
                return string.Empty;
            var tranche = tranches_Detail_Contrat_Identifiant == detail.Identifiant
                ? tranches_Detail_Contrat?
                    .Where(x => nombre_Palette_Sol == 0 || x.Nb_UT != 0)
                    .OrderByDescending(t => t.Nb_UT)
                    .FirstOrDefault(t => t.Nb_UT <= nombre_Palette_Sol)
                : null;
            return (tranche?.Prix_Devis ?? Prix_Base)?.ToString() ?? string.Empty;
        }
    }
}
