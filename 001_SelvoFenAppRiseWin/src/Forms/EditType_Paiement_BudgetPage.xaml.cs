/*
 * ReactiveUI view for the budget payment type edit view model; the view model becomes the
 * DataContext the XAML binds against.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Win.Helpers;
using ReactiveUI;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditType_Paiement_BudgetPage : UserControl, IViewFor<Type_Paiement_BudgetEditItemViewModel>
    {
        public EditType_Paiement_BudgetPage()
        {
            InitializeComponent();
            // ViewModel is copied into DataContext, because the XAML bindings take DataContext as
            // their source.
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        public Type_Paiement_BudgetEditItemViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            set => ViewModel = (Type_Paiement_BudgetEditItemViewModel)value;
        }
    }
}
