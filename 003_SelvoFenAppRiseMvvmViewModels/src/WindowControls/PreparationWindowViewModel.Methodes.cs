/*
 * Chooses which pallets of an order line's article can be picked in the selected depot, and which
 * one to suggest first. GetPalettesToGo narrows and sorts the candidates and fills
 * PalettesMyReserve, which its sort then reads; SetData calls it first, picks one pallet from the
 * result, and loads that pallet's view into PaletteToGo.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    public partial class PreparationWindowViewModel : ObservableWindowViewModel
    {
        /// <summary>
        /// Returns the article's pallets in the selected depot, minus those set aside by users
        /// outside the order's group. Sort order: pallets in PalettesMyReserve first, then by DLUO
        /// lot, then by smallest remaining quantity.
        /// </summary>
        private async Task<List<Entities_Lists_Light.Vue_Palette_List_Light>> GetPalettesToGo(long id_Article)
        {
            // Récupération du prochain Contrat_Date pour cet article et ce client 
            var nextContratDate = await DataAccessService.Current.Contrat_DateDataStore.GetContrat_DateWithArticleClient(id_Article, this.Commande_Client?.Client ?? 0);
            // nextDLC stays null, so every pallet is eligible, when there is no contract date, no
            // order or no delivery date.
            DateTime? nextDLC = null;

            // For example, delivery on the 10th with a Valeur of 30 asks for pallets whose minimum
            // date fits the 10th plus 30 days.
            if (nextContratDate != null)
                nextDLC = this.Commande_Client?.Date_Livraison?.AddDays(nextContratDate.Valeur);

            List<Entities_Lists_Light.Vue_Palette_List_Light> id_Palettes = new List<Entities_Lists_Light.Vue_Palette_List_Light>();
            if (nextDLC != null)
            {
                var allPalettes = await DataAccessService.Current.PaletteDataStore.GetPalettesForPreparationAndDLUOMiniAsync(id_Article, (DateTime)nextDLC);
                // With no selected depot, the filter compares against 0.
                id_Palettes = allPalettes?.Where(x => x.Depot == (ShellViewModel.Current.SelectedDepot?.Identifiant ?? 0)).ToList() ?? new List<Entities_Lists_Light.Vue_Palette_List_Light>();
            }
            else
            {
                var allPalettes = await DataAccessService.Current.PaletteDataStore.GetPalettesForPreparationAsync(id_Article);
                id_Palettes = allPalettes?.Where(x => x.Depot == (ShellViewModel.Current.SelectedDepot?.Identifiant ?? 0)).ToList() ?? new List<Entities_Lists_Light.Vue_Palette_List_Light>();
            }

            // Récupération des palettes réservées
            var reservedPalettes = await DataAccessService.Current.Palette_ReservationDataStore.GetVue_Palette_Reservation_List_By_PaletteAsync();
            // All reservations are loaded, then narrowed to this article in memory.
            var palettesReservedForArticle = reservedPalettes.Where(x => x.Article == id_Article);

            List<Entities_Lists_Light.Vue_Palette_List_Light> palettesReserve = new List<Entities_Lists_Light.Vue_Palette_List_Light>();
            foreach (var item in id_Palettes)
            {
                var reservation = palettesReservedForArticle.Where(x => x.Palette == item.Identifiant);
                if (reservation?.Any() == true)
                {
                    // A reservation by the current user counts as the user's own, whatever other
                    // users have also reserved that pallet.
                    if (reservation.Any(x => x.Utilisateur == ApplicationDatas.Current.UserAccount.Identifiant))
                    {
                        // Palette mise de côté par moi
                        this.PalettesMyReserve.Add(item);
                    }
                    else
                    {
                        // Palette mise de côté par un autre utilisateur : est-il dans le même groupe que la commande ?
                        var groupe = await DataAccessService.Current.GroupeDataStore.GetGroupeOfEntreprise(this.Commande_Client?.Client ?? 0, this.Commande_Client?.Date_Livraison ?? DateTime.Now);
                        // The group is looked up for each pallet reserved by someone else. A
                        // matching group makes the pallet usable as if it were reserved by the
                        // user. Otherwise it is excluded.
                        if (!reservation.Any(x => x.Groupe == groupe?.Identifiant))
                            palettesReserve.Add(item);
                        else
                            this.PalettesMyReserve.Add(item);
                    }
                }
            }

            // Retirer les palettes mises de côté par d'autres (réservées quelque part ! donc dans le groupe Mettre de côté)
            List<Entities_Lists_Light.Vue_Palette_List_Light> palettesDisponible = id_Palettes.Where(x => !palettesReserve.Any(y => y.Identifiant == x.Identifiant)).OrderBy(x => !this.PalettesMyReserve.Select(y => y.Identifiant).Contains(x.Identifiant)).ThenBy(x => x.MappedInformation_DLUO_Lot).ThenBy(x => x.Quantite_Restante).ToList();
            return palettesDisponible;
        }

        public async Task SetData()
        {
            this.listPalettes = await this.GetPalettesToGo(this.Detail.Article) ?? new List<Vue_Palette_List_Light>();
            List<Entities_Lists_Light.Vue_Palette_List_Light>? paletteToGoTemps = new List<Entities_Lists_Light.Vue_Palette_List_Light>();
            // Full pallets are preferred only when the quantity to pick covers at least one full
            // pallet. For example, with 250 to pick and 100 per pallet, pallets holding 100 or
            // more become candidates.
            if (this.Qte_ToPick_Total_UVC >= this.PCB_UVC_Palette && this.listPalettes.Where(lp => lp.Quantite_Restante >= this.PCB_UVC_Palette).Any())
                paletteToGoTemps = this.listPalettes.Where(lp => lp.Quantite_Restante >= this.PCB_UVC_Palette).OrderBy(x => !this.PalettesMyReserve.Select(y => y.Identifiant).Contains(x.Identifiant)).ThenBy(x => x.MappedInformation_DLUO_Lot)?.ToList();

            Entities_Lists_Light.Vue_Palette_List_Light paletteToGo;

            if (paletteToGoTemps != null && paletteToGoTemps.FirstOrDefault()?.MappedInformation_DLUO_Lot != null && this.listPalettes?.FirstOrDefault()?.MappedInformation_DLUO_Lot != null)
            {
                // Pallet A (40 left, March) heads the list and full pallet B (April) heads the
                // candidates. April is later, so A is chosen, because the earlier date wins over a
                // full pallet.
                if (paletteToGoTemps.FirstOrDefault()?.MappedInformation_DLUO_Lot > this.listPalettes?.FirstOrDefault()?.MappedInformation_DLUO_Lot)
                    paletteToGo = this.listPalettes?.FirstOrDefault();
                else
                    paletteToGo = paletteToGoTemps?.FirstOrDefault();
            }
            else
                paletteToGo = this.listPalettes?.FirstOrDefault();

            this.PaletteToGo = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(paletteToGo?.Identifiant);

            // The view lookup above still runs when the list is empty. The message is set after
            // it.
            if (!this.listPalettes.Any())
                this.ErrorPalette = "Aucun article disponible dans le dépôt";
        }
    }
}
