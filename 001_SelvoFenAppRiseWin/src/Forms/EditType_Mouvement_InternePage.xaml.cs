/*
 * User control that serves as the ReactiveUI view for the internal movement type edit view model,
 * passing that view model to DataContext for the XAML bindings.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Win.Helpers;
using ReactiveUI;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditType_Mouvement_InternePage : UserControl, IViewFor<Type_Mouvement_InterneEditItemViewModel>
    {
        public EditType_Mouvement_InternePage()
        {
            InitializeComponent();
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        public Type_Mouvement_InterneEditItemViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            // The cast fails with InvalidCastException when the object assigned through the
            // interface has a different type.
            set => ViewModel = (Type_Mouvement_InterneEditItemViewModel)value;
        }
    }
}
