namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Constructor the article list pages call by parameter name, with or without an article;
    /// the screen is built as the constructor of ArticleEditItemViewModel.Commands.cs builds it. The
    /// module identifier is taken as on the other edit screens; the article base does not use it,
    /// and its default keeps two-argument calls on the constructor of the Commands piece.
    /// </summary>
    public partial class ArticleEditItemViewModel
    {
        public ArticleEditItemViewModel(SelvoFen.Entities.Article item = null, ComeFromModuleArticle comeFromModuleArticle = ComeFromModuleArticle.Marchandise, string identifierFromAnotherModule = null)
            : this(item, comeFromModuleArticle)
        {
        }
    }
}
