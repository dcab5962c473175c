/*
 * Edit view for a Commentaire_Article_Commande_Fournisseur item, built like the other edit pages:
 * the assigned view model is forwarded to DataContext for the XAML bindings to read.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using ReactiveUI;
using System.Reactive.Disposables;
using System.Reactive.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms;

public partial class EditCommentaire_Article_Commande_FournisseurPage : UserControl, IViewFor<Commentaire_Article_Commande_FournisseurEditItemViewModel>
{
    public EditCommentaire_Article_Commande_FournisseurPage()
    {
        this.InitializeComponent();
        // Bind the DataContext to the ViewModel
        this.WhenAnyValue(x => x.ViewModel)
            .BindTo(this, x => x.DataContext);
    }

    public Commentaire_Article_Commande_FournisseurEditItemViewModel ViewModel { get; set; }

    object? IViewFor.ViewModel
    {
        get => ViewModel;
        // The untyped setter casts to the concrete view model type, so assigning any other type
        // throws InvalidCastException.
        set => ViewModel = (Commentaire_Article_Commande_FournisseurEditItemViewModel)value!;
    }
}
