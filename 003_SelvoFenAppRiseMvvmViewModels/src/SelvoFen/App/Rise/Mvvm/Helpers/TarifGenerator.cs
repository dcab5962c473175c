/*
 * Builds the tranches (price bands) of a sales contract from the articles ticked in an import
 * window. The articles are processed one after another. Each gets a contract detail, reused if one
 * with the same Code_Article already exists, or created with an optional coefficient-based extra
 * cost. It then gets the tranches chosen by the window's flags and a final recalculation. The
 * default extra-cost type id is looked up once and kept in a static field shared by every call.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.Helpers
{
    public static class TarifGenerator
    {
        /// <summary>
        /// Stays null when no type flagged Defaut_Tarif is found, so the lookup is repeated on
        /// every later call until one exists.
        /// </summary>
        private static long? idTypeCoutSupplementaire_DefautTarif;
        private static async Task<long> optimize_get_idTypeCoutSupplementaire_DefautTarif()
        {
            if (!idTypeCoutSupplementaire_DefautTarif.HasValue)
            {
                idTypeCoutSupplementaire_DefautTarif = (await DataAccessService.Current.Type_Cout_SupplementaireDataStore.GetViewItemsAsync(false))?.FirstOrDefault(x => x.Defaut_Tarif)?.Identifiant;
            }
            // Returns 0 when no default type was found.
            return idTypeCoutSupplementaire_DefautTarif.GetValueOrDefault();
        }
        public static async Task<Contrat_VenteEditItemViewModel> GenerateTarifAsync(Contrat_VenteEditItemViewModel contrat, Import_Contrat_VenteWindowViewModel askingTarifViewModel)
        {
            List<Task> ListTaskCreationDetail = new List<Task>();

            // Ticked rows are handled in order of selection time, with rows that have no time
            // sorted as today. Each item is awaited before the next starts, so details are
            // appended in that order.
            foreach (var item in askingTarifViewModel.List.Where(x => x.Selected).OrderBy(d => d.dateTimeSelection ?? DateTime.Today).Select(x => x.Item))
            {
                await CreateDetail_FromGenerateTarifAsync(contrat, askingTarifViewModel, item);
            }

            await Task.WhenAll(ListTaskCreationDetail.ToArray());

            return contrat;
        }

        private static async Task CreateDetail_FromGenerateTarifAsync(Contrat_VenteEditItemViewModel contrat, Import_Contrat_VenteWindowViewModel askingTarifViewModel, Vue_Article_List_Light item)
        {
            /*
             * Add first Detail
             */
            if (item != null)
            {
                Detail_Contrat_VenteItemViewModel itemVM = null;
                // A null contract or detail list makes this comparison false, so the else branch
                // runs, finds nothing and leaves itemVM null, and no tranche is added. An article
                // selected twice reuses the first detail and receives its tranches again.
                if (contrat?.Details_Version1?.Value?.Any(x => x?.Code_Article == item?.Code_Article) == false)
                {

                    Vue_Detail_Contrat_Vente_List detail = new Vue_Detail_Contrat_Vente_List();
                    detail.Article = item.Identifiant;

                    itemVM = new Detail_Contrat_VenteItemViewModel(contrat, detail, true);
                    contrat.Details_Version1.Value.Add(itemVM);
                    // The extra cost and the tranches are only added after this loading wait
                    // completes.
                    await itemVM.WaitUntilEndOfLoadingAsync(false);
                    #region Coefficient
                    // A null coefficient is tested as 100 against the 0.01 to 99.99 bounds.
                    if ((askingTarifViewModel?.Coefficient ?? 100d).Range(0.01, 99.99, true, true))
                    {
                        Vue_Cout_Supplementaire_List coutSupplementaire = new Vue_Cout_Supplementaire_List();
                        coutSupplementaire.Valeur = askingTarifViewModel?.Coefficient;
                        coutSupplementaire.Montant = 0;
                        coutSupplementaire.Type_Valeur = null;
                        // Falls back to type id 0 when no default type exists.
                        coutSupplementaire.Type_Cout_Supplementaire = await optimize_get_idTypeCoutSupplementaire_DefautTarif();

                        var itemCout = new Cout_SupplementaireItemViewModel(itemVM, coutSupplementaire);
                        itemVM.ListContrat_Vente_Contenu_Cout_Supp.Add(itemCout);
                    }
                    #endregion
                }
                else
                {
                    itemVM = contrat?.Details_Version1?.Value?.FirstOrDefault(x => x?.Code_Article == item?.Code_Article);
                }


                /*
                 * Add Tranche now
                 */

                if (itemVM != null && itemVM.Gamme != 26L && itemVM.Gamme != 32L)
                {

                    // Complet takes precedence over Depart, so at most one of the two is added,
                    // using the palette/truck UVC quantity or 0. The Franco flags below are
                    // independent, and each adds a tranche with its own number.
                    if (askingTarifViewModel.Complet)
                    {
                        await itemVM.AddTrancheAuto(itemVM.UVC_Palette_Camion);
                    }
                    else if (askingTarifViewModel.Depart)
                    {
                        await itemVM.AddTrancheAuto(0);
                    }

                    if (askingTarifViewModel.Franco1)
                    {
                        await itemVM.AddTrancheAuto(1);
                    }
                    if (askingTarifViewModel.Franco2)
                    {
                        await itemVM.AddTrancheAuto(2);
                    }

                    if (askingTarifViewModel.Franco5)
                    {
                        await itemVM.AddTrancheAuto(5);
                    }

                    if (askingTarifViewModel.Franco8)
                    {
                        await itemVM.AddTrancheAuto(8);
                    }

                    if (askingTarifViewModel.Franco10)
                    {
                        await itemVM.AddTrancheAuto(10);
                    }

                    if (askingTarifViewModel.Franco13)
                    {
                        await itemVM.AddTrancheAuto(13);
                    }

                    if (askingTarifViewModel.Franco15)
                    {
                        await itemVM.AddTrancheAuto(15);
                    }

                    if (askingTarifViewModel.Franco21)
                    {
                        await itemVM.AddTrancheAuto(21);
                    }
                    // Run once, after every requested tranche has been added.
                    await itemVM.Recalcul_AllAsync();
                }
            }
        }
    }
}
