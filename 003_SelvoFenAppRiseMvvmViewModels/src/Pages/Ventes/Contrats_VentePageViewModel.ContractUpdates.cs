/*
 * Applies automatic bulk updates to one sales contract through its edit view model. Each helper
 * builds a Contrat_VenteEditItemViewModel for the contract, waits for its loading to end,
 * navigates to it and sets IsLoading. It then walks the Details_Version1 lines and changes the
 * matching ones, stamps an automatic-edit message, and returns the bool from
 * ValidateAsFuncAsync(true). In most helpers a line matches when its Article equals the
 * Identifiant of an entry in articlesconcernes. The last helper instead matches lines against the
 * details of other selected contracts, which it loads before building the view model.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes
{
    public partial class Contrats_VentePageViewModel : CrudPageViewModel<Vue_Contrat_Vente_List>
    {
        /// <summary>
        /// Sets, on each matching line, an extra cost of the default-tariff type whose Valeur is
        /// habillage and whose Type_Valeur is cleared.
        /// </summary>
        protected static async Task<bool> MAJCVHabillageAsync(Vue_Contrat_Vente_List cv, double habillage, List<Vue_Article_List> articlesconcernes)
        {
            Contrat_VenteEditItemViewModel Contrat_VenteEditItemViewModel = new(cv);

            // Loading must end before Details_Version1 is read, so that every contract line is
            // present to be checked.
            await Contrat_VenteEditItemViewModel.WaitUntilEndOfLoadingAsync();

            // The lazy factory returns the instance already built, so navigation shows the same
            // view model that is edited below.
            await new LazyViewModel<Contrat_VenteEditItemViewModel>(() => Contrat_VenteEditItemViewModel).AutoNavigateAsync();

            Contrat_VenteEditItemViewModel.IsLoading = true;

            foreach (var item in Contrat_VenteEditItemViewModel.Details_Version1.Value)
            {
                // When articlesconcernes is null, the comparison with true is false, so no line
                // changes, but the contract is still validated with the message.
                if (articlesconcernes?.Any(ac => ac.Identifiant == item.Article) == true)
                {
                    Cout_SupplementaireItemViewModel cs = new(item);
                    // The default type is the first entry in the new cost's own type list whose
                    // Defaut_Tarif is true.
                    cs.Type_Cout_Supplementaire = cs.ListType_Cout_Supplementaire.FirstOrDefault(tcs => tcs.Defaut_Tarif == true).Identifiant;
                    cs.Type_Valeur = null;
                    cs.Valeur = habillage;

                    // When a line already holds a cost of its default-tariff type, only the first
                    // such cost is removed and cs is appended. For example, costs [default, other]
                    // become [other, cs]. Otherwise cs is simply appended.
                    if (item.ListContrat_Vente_Contenu_Cout_Supp?.Any(c => c.Type_Cout_Supplementaire == c.ListType_Cout_Supplementaire.FirstOrDefault(tcs => tcs.Defaut_Tarif == true)?.Identifiant) == true)
                    {
                        item.ListContrat_Vente_Contenu_Cout_Supp.Remove(item.ListContrat_Vente_Contenu_Cout_Supp?.FirstOrDefault(c => c.Type_Cout_Supplementaire == c.ListType_Cout_Supplementaire.FirstOrDefault(tcs => tcs.Defaut_Tarif == true)?.Identifiant));
                        item.ListContrat_Vente_Contenu_Cout_Supp?.Add(cs);
                    }
                    else
                    {
                        // When the line's cost list is null, the null-conditional call skips the
                        // add, so that line gets no cost.
                        item.ListContrat_Vente_Contenu_Cout_Supp?.Add(cs);
                    }
                }
            }

            Contrat_VenteEditItemViewModel.SetEdition_Automatique_Message("Update de l'habillage automatique");

            // The bool from validation is the helper's only result.
            return await Contrat_VenteEditItemViewModel.ValidateAsFuncAsync(true);
        }

        /// <summary>
        /// Recomputes the group margin of each matching line, awaiting one line at a time.
        /// </summary>
        protected static async Task<bool> MAJCVMargeAsync(Vue_Contrat_Vente_List cv, List<Vue_Article_List> articlesconcernes)
        {
            Contrat_VenteEditItemViewModel Contrat_VenteEditItemViewModel = new(cv);

            await Contrat_VenteEditItemViewModel.WaitUntilEndOfLoadingAsync();

            await new LazyViewModel<Contrat_VenteEditItemViewModel>(() => Contrat_VenteEditItemViewModel).AutoNavigateAsync();

            Contrat_VenteEditItemViewModel.IsLoading = true;

            foreach (var item in Contrat_VenteEditItemViewModel.Details_Version1.Value)
            {
                if (articlesconcernes?.Any(ac => ac.Identifiant == item.Article) == true)
                {
                    await item.LoadMargeGroupe();
                }
            }

            Contrat_VenteEditItemViewModel.SetEdition_Automatique_Message("Update des marges automatique");

            return await Contrat_VenteEditItemViewModel.ValidateAsFuncAsync(true);
        }

        /// <summary>
        /// Re-imports the transport cost of each matching line.
        /// </summary>
        protected static async Task<bool> MAJCVTransportAmontAsync(Vue_Contrat_Vente_List cv, List<Vue_Article_List> articlesconcernes)
        {
            Contrat_VenteEditItemViewModel Contrat_VenteEditItemViewModel = new(cv);

            await Contrat_VenteEditItemViewModel.WaitUntilEndOfLoadingAsync();

            await new LazyViewModel<Contrat_VenteEditItemViewModel>(() => Contrat_VenteEditItemViewModel).AutoNavigateAsync();

            Contrat_VenteEditItemViewModel.IsLoading = true;

            foreach (var item in Contrat_VenteEditItemViewModel.Details_Version1.Value)
            {
                if (articlesconcernes?.Any(ac => ac.Identifiant == item.Article) == true)
                {
                    await item.Import_Cout_Transport();
                }
            }

            Contrat_VenteEditItemViewModel.SetEdition_Automatique_Message("Update des Transport Amont automatique");

            return await Contrat_VenteEditItemViewModel.ValidateAsFuncAsync(true);
        }


        /// <summary>
        /// Runs both updates on each matching line, importing the transport cost before loading the
        /// group margin.
        /// </summary>
        protected static async Task<bool> MAJCVallAsync(Vue_Contrat_Vente_List cv, List<Vue_Article_List> articlesconcernes)
        {
            Contrat_VenteEditItemViewModel Contrat_VenteEditItemViewModel = new(cv);

            await Contrat_VenteEditItemViewModel.WaitUntilEndOfLoadingAsync();

            await new LazyViewModel<Contrat_VenteEditItemViewModel>(() => Contrat_VenteEditItemViewModel).AutoNavigateAsync();

            Contrat_VenteEditItemViewModel.IsLoading = true;

            foreach (var item in Contrat_VenteEditItemViewModel.Details_Version1.Value)
            {
                if (articlesconcernes?.Any(ac => ac.Identifiant == item.Article) == true)
                {
                    await item.Import_Cout_Transport();
                    await item.LoadMargeGroupe();
                }
            }

            Contrat_VenteEditItemViewModel.SetEdition_Automatique_Message("Update des Transport Amont + marges automatique");

            return await Contrat_VenteEditItemViewModel.ValidateAsFuncAsync(true);
        }

        /// <summary>
        /// Reloads the article margin of each matching line.
        /// </summary>
        protected static async Task<bool> MAJCVMargeArticleAsync(Vue_Contrat_Vente_List cv, List<Vue_Article_List> articlesconcernes)
        {
            Contrat_VenteEditItemViewModel Contrat_VenteEditItemViewModel = new(cv);

            await Contrat_VenteEditItemViewModel.WaitUntilEndOfLoadingAsync();

            await new LazyViewModel<Contrat_VenteEditItemViewModel>(() => Contrat_VenteEditItemViewModel).AutoNavigateAsync();

            Contrat_VenteEditItemViewModel.IsLoading = true;

            foreach (var item in Contrat_VenteEditItemViewModel.Details_Version1.Value)
            {
                if (articlesconcernes?.Any(ac => ac.Identifiant == item.Article) == true)
                {
                    await item.LoadMargeArticle();
                }
            }

            Contrat_VenteEditItemViewModel.SetEdition_Automatique_Message("Update des marges artice automatique");

            return await Contrat_VenteEditItemViewModel.ValidateAsFuncAsync(true);
        }

        /// <summary>
        /// Copies the margin of each line, and also the transport cost when message is true, from
        /// the details of the selected contracts that hold the same article.
        /// </summary>
        protected static async Task<bool> MAJCVMargeArticleFromContratAsync(Vue_Contrat_Vente_List cv, List<Vue_Contrat_Vente_List> contratsselectionnes, bool message)
        {
            List<Vue_Detail_Contrat_Vente_List> listdcv = new();

            // Pas assez puissante en mode synchrone

            await contratsselectionnes.ForEachAsync_Securise(async (cvs) =>
            {
                // A null detail result adds an empty list, so that contract contributes nothing.
                listdcv.AddRange((await DataAccessService.Current.Contrat_VenteDataStore.GetDetails_Contrat_VenteAsync(cvs))?.ToList() ?? new());
            });

            Contrat_VenteEditItemViewModel Contrat_VenteEditItemViewModel = new(cv);

            await Contrat_VenteEditItemViewModel.WaitUntilEndOfLoadingAsync();

            await new LazyViewModel<Contrat_VenteEditItemViewModel>(() => Contrat_VenteEditItemViewModel).AutoNavigateAsync();

            Contrat_VenteEditItemViewModel.IsLoading = true;

            foreach (var item in Contrat_VenteEditItemViewModel.Details_Version1.Value)
            {
                // When several selected contracts hold the same article, the first detail in
                // listdcv wins.
                Vue_Detail_Contrat_Vente_List dcv = listdcv.FirstOrDefault(d => d.Article == item.Article);

                if (dcv != null)
                {
                    // A null or zero source margin keeps the current one. For example, a line
                    // margin of 12 stays 12 when the source is 0, and becomes 15 when the source
                    // is 15.
                    if (item.Marge != dcv.Marge) item.Marge = dcv.Marge.GetValueOrDefault() != 0 ? dcv.Marge : item.Marge;
                    // The message flag only decides whether the transport cost is copied, with the
                    // same null-or-zero rule as the margin.
                    if (message)
                    {
                        if (item.Cout_Transport != dcv.Cout_Transport) item.Cout_Transport = dcv.Cout_Transport.GetValueOrDefault() != 0 ? dcv.Cout_Transport : item.Cout_Transport;
                    }
                }
            }

            // The message text is the same as the one written by the article-margin helper.
            Contrat_VenteEditItemViewModel.SetEdition_Automatique_Message("Update des marges artice automatique");

            return await Contrat_VenteEditItemViewModel.ValidateAsFuncAsync(true);
        }
    }

}
