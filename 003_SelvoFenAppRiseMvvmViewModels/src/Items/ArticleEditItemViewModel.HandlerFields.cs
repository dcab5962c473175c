using System;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// The fields the handlers of piece FieldHandlers read and that no other piece declares, and the step of
    /// SaveAsync (piece Save) that stores the article through UpdateArticle (piece FieldHandlers).
    /// </summary>
    public partial class ArticleEditItemViewModel
    {
        /// <summary>
        /// Whether the article is in use (Article.Actif); a new article starts in use. Setting it
        /// off marks the article archived for the save (Actif_OnRaisePropertyChanged).
        /// </summary>
        public VerificationField<bool?> Actif { get; } = new(true);

        /// <summary>
        /// The article is not billable (Article.Is_Not_Facturable). Ticking it sets IsRepFacturable
        /// (IsNotFacturable_OnRaisePropertyChanged), which clears it again
        /// (IsRepFacturable_OnRaisePropertyChanged).
        /// </summary>
        public VerificationField<bool> Is_Not_Facturable { get; } = new(false);

        /// <summary>
        /// Stores the article built from the screen through UpdateArticle and answers as the store
        /// does: (true, identifier) when the identifier left on the article is not 0.
        /// </summary>
        private async Task<Tuple<bool, long>> EnregistrerArticleAsync(Entities.Article article)
        {
            Entities.Article enregistre = await UpdateArticle(article) ?? article;
            return new Tuple<bool, long>(enregistre.Identifiant != 0, enregistre.Identifiant);
        }
    }
}
