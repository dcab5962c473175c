/*
 * Edit view for a Commentaire_Article item. The typed and untyped ViewModel properties share one
 * backing value, and the constructor mirrors that value into DataContext.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using ReactiveUI;
using System.Reactive.Disposables;
using System.Reactive.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms;

public partial class EditCommentaire_ArticlePage : UserControl, IViewFor<Commentaire_ArticleEditItemViewModel>
{
    public EditCommentaire_ArticlePage()
    {
        // InitializeComponent runs first so the XAML-built elements exist before DataContext is
        // assigned.
        this.InitializeComponent();
        // Bind the DataContext to the ViewModel
        this.WhenAnyValue(x => x.ViewModel)
            .BindTo(this, x => x.DataContext);
    }

    public Commentaire_ArticleEditItemViewModel ViewModel { get; set; }

    object? IViewFor.ViewModel
    {
        get => ViewModel;
        set => ViewModel = (Commentaire_ArticleEditItemViewModel)value!;
    }
}
