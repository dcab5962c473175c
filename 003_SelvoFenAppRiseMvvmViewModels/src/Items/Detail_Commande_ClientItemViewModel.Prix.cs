using ReactiveUI.Fody.Helpers;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists_Light;
using System;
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
        /// Unit price of the line's contract line (its base price, else its unit price), read
        /// from the store; empty when the line has no contract line, or when the contract does not
        /// run on the given date.
        /// </summary>
        public async Task<string> Get_PA(DateTime? date)
        {
            if (Detail_Contrat == null)
                return string.Empty;
            // Same window as the contract lines offered for import: from the start date to the end
            // date included.
            if (date != null && !(Detail_Contrat.MappedInformation_Contrat_Vente_Date_Debut <= date && Detail_Contrat.MappedInformation_Contrat_Vente_Date_Fin?.AddDays(1) > date))
                return string.Empty;
            var detail_contrat = await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetViewItemAsync(Detail_Contrat.Identifiant);
            return (detail_contrat?.Prix_Base ?? detail_contrat?.Prix_Unitaire)?.ToString() ?? string.Empty;
        }

        /// <summary>
        /// Price of the line for the given contract line: the base price the line took from it
        /// (and from the pallet bracket) when it was filled; empty for another contract line or a
        /// contract that does not run on the given date.
        /// </summary>
        public string Get_Prix(Vue_Detail_Contrat_Vente_List_Light detail, int nombre_Palette_Sol, DateTime? date)
        {
            if (detail == null || detail.Identifiant != Detail_Contrat?.Identifiant)
                return string.Empty;
            if (date != null && !(detail.MappedInformation_Contrat_Vente_Date_Debut <= date && detail.MappedInformation_Contrat_Vente_Date_Fin?.AddDays(1) > date))
                return string.Empty;
            return Prix_Base?.ToString() ?? string.Empty;
        }
    }
}
