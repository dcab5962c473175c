using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using ReactiveUI;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditTypes_Cout_SupplementairePage : UserControl, IViewFor<Type_Cout_SupplementaireEditItemViewModel>
    {
        public EditTypes_Cout_SupplementairePage()
        {
            InitializeComponent();


            // DataContext tracks ViewModel, so the form's bindings switch to each new view model
            // as it is assigned.
            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);
        }

        public Type_Cout_SupplementaireEditItemViewModel ViewModel { get; set; }

        /// <summary>
        /// The cast throws for any other view model type.
        /// </summary>
        object IViewFor.ViewModel {
            get { return ViewModel; }
            set { ViewModel = (Type_Cout_SupplementaireEditItemViewModel) value; }
        }
    }
}
