/*
 * Code-behind for the Type_Cout_Supplementaire edit page. ViewModel is backed by a dependency
 * property that both the typed property and the IViewFor member go through. The constructor keeps
 * DataContext equal to that value.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using ReactiveUI;
using System.Windows;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditTypes_Cout_SupplementairePage : UserControl, IViewFor<Type_Cout_SupplementaireEditItemViewModel>
    {
        public EditTypes_Cout_SupplementairePage()
        {
            InitializeComponent();


            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);
        }

        /// <summary>
        /// The null default in PropertyMetadata means ViewModel and DataContext start empty until a
        /// view model is assigned.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
            "ViewModel", typeof(Type_Cout_SupplementaireEditItemViewModel), typeof(EditTypes_Cout_SupplementairePage), new PropertyMetadata(null));

        public Type_Cout_SupplementaireEditItemViewModel ViewModel {
            get { return (Type_Cout_SupplementaireEditItemViewModel) GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }

        /// <summary>
        /// The setter casts, so a value of another type throws InvalidCastException, while null
        /// passes through.
        /// </summary>
        object IViewFor.ViewModel {
            get { return ViewModel; }
            set { ViewModel = (Type_Cout_SupplementaireEditItemViewModel) value; }
        }
    }
}
