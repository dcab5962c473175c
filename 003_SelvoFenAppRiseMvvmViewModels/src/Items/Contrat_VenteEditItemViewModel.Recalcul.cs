/*
 * Partial view model for editing a sales contract. It adds detail lines for the picked article,
 * loads the contract's lookup values, and copies each line's parent-article flag. The add handler
 * can create two lines: one for the referent article, then one for the picked article. getSelf
 * runs getLinks first, then reads the lists that the lookups use. RecalculAsync copies each line's
 * IsArticleParent from its selected article.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Extensions;
using SelvoFen.Strings;
using Newtonsoft.Json;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Contrat_VenteEditItemViewModel : BaseContratEditItemViewModel<Contrat_Vente>
    {
        async void bAjouter_Click()
        {
            await Task.Delay(0);

            // Without a picked article nothing is added and the selection is left unchanged.
            if (Articles_Selected == null)
            {
                return;
            }

            // If Details_Version1 or its Value is null, Any yields null, which is not false, so no
            // referent line is added.
            if (Articles_Selected != null
                && Articles_Selected.Article_Referent != null
                && Depot?.Value?.Direct != true
                && DisableParentEnfant?.Value != true
                && Details_Version1?.Value?.Any(x => x.Article == Articles_Selected.Article_Referent) == false)
            {
                var article = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(Articles_Selected.Article_Referent, false);
                var detail = new Detail_Contrat_VenteItemViewModel(this, false, article);

                // The referent line is fully loaded before it is added, and after a 2-second pause
                // it is recalculated.
                await detail.WaitUntilEndOfLoadingAsync(false);
                Details_Version1.Value.TryToAdd(detail);
                await Task.Delay(2000);

                await detail.Recalcul_AllAsync();
                detail = null;
            }

            // The picked article always gets its own line, added without waiting for its loading.
            var unarticle = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(Articles_Selected?.Identifiant ?? default, false);
            var detailb = new Detail_Contrat_VenteItemViewModel(this, false, unarticle);
            Details_Version1.Value.TryToAdd(detailb);

            Articles_Selected = null;
        }

        async Task getSelf(Contrat_Vente item)
        {
            await this.getLinks(item);

            // Keeps valid articles, plus invalid ones whose Code_Article is null, and drops those
            // marked IsNotMarchandise.
            this.Articles = this.forChildrenToOptimize_List_Articles
                .Where(x => x.Valide.GetValueOrDefault() || (x.Valide.GetValueOrDefault() == false && x.Code_Article == null))
                .Where(x => x.IsNotMarchandise == false).ToList();
            this.Depot.Value = this.List_Depot.FirstOrDefault(x => x.Identifiant == item?.Depot);

            this.Client.Value = this.List_Client.FirstOrDefault(x => x.Identifiant == item?.Client);

            // If the contract's client is missing from List_Client, it is fetched and appended. If
            // the fetch returns null, Client stays null.
            if (this.Client.Value == null
                && item?.Client != null)
            {
                var client = await DataAccessService.Current.ClientDataStore.GetLightItemAsync(item?.Client ?? default);
                if (client != null)
                {
                    this.List_Client.Add(client);
                }

                this.Client.Value = this.List_Client.FirstOrDefault(x => x.Identifiant == item?.Client);
            }

            // Addresses are loaded for the chosen client's id, which is null when no client was
            // resolved.
            var result = await DataAccessService.Current.EntrepriseDataStore.GetAdresse_EntreprisesAsync(this.Client?.Value?.Identifiant);
            this.List_Adresse_Entreprise = result.ToList();
            this.Adresse_Entreprise.Value = this.List_Adresse_Entreprise.FirstOrDefault(x => x.Identifiant == item?.Adresse_Entreprise);
        }

        public override async Task RecalculAsync(bool isToRecalculRef = false, bool forChildrenToOptimize = false, bool blockUpdateParent = false)
        {
            // Lines with no selected article match neither filter and keep their current flag.
            this.Details_Version1?.Value?.Where(x => x.Articles_Selected?.IsArticleParent == true)?.ForEachAsync_Securise(async (x) =>
            {
                x.IsArticleParent = true;
            });
            this.Details_Version1?.Value?.Where(x => x.Articles_Selected?.IsArticleParent == false)?.ForEachAsync_Securise(async (x) =>
            {
                x.IsArticleParent = false;
            });
        }
    }
}
