using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using ReactiveUI.Fody.Helpers;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Steps the line's pieces call under the names of another version, joined to the methods of
    /// this class that do the same job.
    /// </summary>
    public partial class Detail_Contrat_VenteItemViewModel
    {
        /// <summary>
        /// Payment mode of the line (1 normal, 2 AP, 4 AP intra-community), from the article and the
        /// client and depot countries.
        /// </summary>
        [Reactive] public int? Reglement { get; set; }

        /// <summary>
        /// Busy state of the line while its article reloads.
        /// </summary>
        public class ProgressIndicatorState : ReactiveUI.ReactiveObject
        {
            [Reactive] public bool IsBusy { get; set; }
        }

        public ProgressIndicatorState ProgressIndicator { get; } = new ProgressIndicatorState();

        /// <summary>
        /// The line's purchase price again (ImportPrix_Achat).
        /// </summary>
        public Task ReloadPrixHttAsync()
        {
            return ImportPrix_Achat();
        }

        /// <summary>
        /// The article's default values on the line (LoadValuesOfArticle on the full article).
        /// </summary>
        public async Task LoadDefaultValuesAsync(Vue_Article_List_Light article)
        {
            if (article == null)
                return;
            await LoadValuesOfArticle(await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(article.Identifiant));
        }

        /// <summary>
        /// The purchase contract lines of the selected article (LoadListDetailContratAchat).
        /// </summary>
        public Task Reload_Contrats_Achats_ListAsync()
        {
            return LoadListDetailContratAchat(Articles_Selected);
        }

        /// <summary>
        /// The line's transport cost (set_Cout_Transport).
        /// </summary>
        public Task Import_Cout_Transport()
        {
            return set_Cout_Transport();
        }

        /// <summary>
        /// Whether the line is a child article: its referent parent line is looked up again.
        /// </summary>
        public async Task<bool> CheckArticleEnfant()
        {
            await Details_Articles_Selected_ChangedAsync();
            IsArticleEnfant = DetailParentReferent != null;
            return IsArticleEnfant;
        }

        /// <summary>
        /// A child line takes the tranches of its parent (set_Cout_Transport_details).
        /// </summary>
        public Task LinkingTranchesParent()
        {
            return set_Cout_Transport_details();
        }

        /// <summary>
        /// The producer-contribution (REP) fee updates the line's affected amounts.
        /// </summary>
        public async Task MAJRep(FAFItemViewModel fafrep)
        {
            if (fafrep != null)
                await CalculRepBaseAffectedPropertiesAsync(fafrep);
        }

        /// <summary>
        /// A new line takes the tranches (Nb_UT) of the contract's first line.
        /// </summary>
        public async Task LoadTranchesSimilairePremiereLigne()
        {
            var premiereLigne = contratAssocie?.Details_Version1?.Value?.FirstOrDefault(x => x != this);
            if (premiereLigne == null || ListContrat_Vente_Contenu_Tranche.Any())
                return;
            foreach (var tranche in premiereLigne.ListContrat_Vente_Contenu_Tranche.ToList())
                await AddTrancheAuto(tranche.Nb_UT);
        }

        /// <summary>
        /// The line as its list entity.
        /// </summary>
        public async Task<Vue_Detail_Contrat_Vente_List> GetAsEntity_Vue()
        {
            await Task.CompletedTask;
            return ToNewEntity();
        }

        /// <summary>
        /// The line's producer-contribution (REP) amount on its own (IsRepAsync).
        /// </summary>
        public Task MAJRepSpecific()
        {
            return IsRepAsync();
        }

        /// <summary>
        /// The line's article bears the eco REP fee / the household one.
        /// </summary>
        public bool IsRepFacturable => Articles_Selected?.IsRepFacturable == true;
        public bool IsRepMenagere => Articles_Selected?.IsRepMenagere == true;

        /// <summary>
        /// The line's quantities per tier are filled again: each of its tiers works out its
        /// amounts for its pallet count (a line of this version keeps no other due-date rows).
        /// </summary>
        public async Task optimize_FillQuantititesToEcheancesAsync()
        {
            foreach (var tranche in ListContrat_Vente_Contenu_Tranche.ToList())
                await tranche.RecalculMontants(tranche.Nb_UT);
        }
    }
}
