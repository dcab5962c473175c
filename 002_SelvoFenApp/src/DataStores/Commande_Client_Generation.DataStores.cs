using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// Calls the customer order screen makes when it builds supplier orders from a direct order and
    /// orders from an EDI order. Each one goes through the generic routes of its resource, or, for
    /// the work the server does (sums, EDI matching), a route below ApiItemName like the other
    /// calls of these stores.
    /// </summary>
    public partial class Commande_FournisseurDataStoreCloud
    {
        /// <summary>
        /// Adds the order when it has no identifier yet (and gives it the new one), otherwise
        /// updates it; the order is returned.
        /// </summary>
        public async Task<Commande_Fournisseur> AddOrUpdateAsync(Commande_Fournisseur item)
        {
            if (item.Identifiant == 0)
            {
                var added = await AddEntityAsync(item).ConfigureAwait(false);
                if (added.Item1)
                    item.Identifiant = added.Item2;
            }
            else
            {
                await UpdateEntityAsync(item).ConfigureAwait(false);
            }
            return item;
        }

        /// <summary>
        /// Puts one supplier order line in the order for each pair of purchase contract line and
        /// customer order line; the lines stored are returned.
        /// </summary>
        public async Task<IEnumerable<Detail_Commande_Fournisseur>> AffecterLignesDansCommande_FournisseurAsync(Commande_Fournisseur commande, List<Tuple<Vue_Detail_Contrat_Achat_List, Vue_Detail_Commande_Client_List>> lignes)
        {
            var ajoutees = new List<Detail_Commande_Fournisseur>();
            if (commande == null || lignes == null)
                return ajoutees;
            foreach (var ligne in lignes)
            {
                var detail = new Detail_Commande_Fournisseur
                {
                    Commande_Fournisseur = commande.Identifiant,
                    Detail_Contrat_Achat = ligne.Item1?.Identifiant,
                    Contrat_Achat = ligne.Item1?.Contrat_Achat,
                    Detail_Commande_Client = ligne.Item2?.Identifiant,
                    Commande_Client = ligne.Item2?.Commande_Client,
                    Code_Article = ligne.Item2?.Code_Article,
                    Unite_Vente = ligne.Item2?.Unite_Vente,
                    Quantite = ligne.Item2?.Quantite,
                };
                var added = await DataAccessService.Current.Detail_Commande_FournisseurDataStore.AddEntityAsync(detail).ConfigureAwait(false);
                if (added.Item1)
                {
                    detail.Identifiant = added.Item2;
                    ajoutees.Add(detail);
                }
            }
            return ajoutees;
        }

        /// <summary>
        /// The server checks the order's pricing code and sets it.
        /// </summary>
        public async Task<bool> Verifier_Indiquer_CodeTarificationAsync(Commande_Fournisseur item)
        {
            if (item == null)
                return false;
            return await PutAsync<bool, Commande_Fournisseur>($"{ApiItemName}/{item.Identifiant}/Verifier_Indiquer_CodeTarification", item, this).ConfigureAwait(false);
        }
    }

    public partial class Commande_ClientDataStoreCloud
    {
        /// <summary>
        /// Adds the order when it has no identifier yet (and gives it the new one), otherwise
        /// updates it; the order is returned.
        /// </summary>
        public async Task<Commande_Client> AddOrUpdateAsync(Commande_Client item)
        {
            if (item.Identifiant == 0)
            {
                var added = await AddEntityAsync(item).ConfigureAwait(false);
                if (added.Item1)
                    item.Identifiant = added.Item2;
            }
            else
            {
                await UpdateEntityAsync(item).ConfigureAwait(false);
            }
            return item;
        }
    }

    public partial class Detail_Contrat_AchatDataStoreCloud
    {
        /// <summary>
        /// The server sets the line's posed quantity to the sum of the supplier order lines made
        /// from it; false when that fails.
        /// </summary>
        public async Task<bool> UpdateQuantitePose_SumOfAsync(long? detail_Contrat_Achat)
        {
            if (detail_Contrat_Achat == null)
                return false;
            return await PutAsync<bool, long?>($"{ApiItemName}/{detail_Contrat_Achat}/UpdateQuantitePose_SumOf", detail_Contrat_Achat, this).ConfigureAwait(false);
        }
    }

    public partial class Detail_Commande_Client_EDIDataStoreCloud
    {
        /// <summary>
        /// The server marks the quantity received on the EDI lines of these line numbers for the
        /// article code.
        /// </summary>
        public async Task<bool> Update_Quantite_Recue_Par_DL_N_LIGN(string dl_N_LIGN, string codeArticle)
        {
            return await PutAsync<bool, string>($"{ApiItemName}/Update_Quantite_Recue/{Uri.EscapeDataString(dl_N_LIGN ?? string.Empty)}", codeArticle, this).ConfigureAwait(false);
        }

        /// <summary>
        /// The EDI lines of these line numbers.
        /// </summary>
        public async Task<IEnumerable<Vue_Detail_Commande_Client_EDI_List>> RequestByArray_DL_N_LignAsync(string dl_N_LIGN)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Client_EDI_List>($"{ApiItemName}/DL_N_LIGN/{Uri.EscapeDataString(dl_N_LIGN ?? string.Empty)}", dl_N_LIGN, this).ConfigureAwait(false);
        }
    }

    public partial class Detail_Contrat_VenteDataStoreCloud
    {
        /// <summary>
        /// The sales contract lines found for an EDI order line.
        /// </summary>
        public async Task<IEnumerable<Vue_Detail_Contrat_Vente_List>> RequestByCommande_Client_EDI_DetailAsync(long detail_Commande_Client_EDI)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Vente_List>($"{ApiItemName}/Commande_Client_EDI_Detail/{detail_Commande_Client_EDI}", detail_Commande_Client_EDI, this).ConfigureAwait(false);
        }
    }

    public partial class ArticleDataStoreCloud
    {
        /// <summary>
        /// The articles of these identifiers (null identifiers and articles not found are left
        /// out); none for a null list.
        /// </summary>
        public async Task<IEnumerable<Vue_Article_List>> GetViewItemsAsync(long?[] identifiants)
        {
            var articles = new List<Vue_Article_List>();
            foreach (var identifiant in (identifiants ?? new long?[0]).Where(x => x != null).Distinct())
            {
                var article = await GetViewItemAsync(identifiant).ConfigureAwait(false);
                if (article != null)
                    articles.Add(article);
            }
            return articles;
        }
    }
}
