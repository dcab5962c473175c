/*
 * ReactiveUI view for the security group edit view model; the assigned view model is mirrored into
 * DataContext so the XAML binds to it.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Win.Helpers;
using ReactiveUI;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditSecurity_GroupPage : UserControl, IViewFor<Security_GroupEditItemViewModel>
    {
        public EditSecurity_GroupPage()
        {
            InitializeComponent();
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        public Security_GroupEditItemViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            // Through the non-generic interface, only a Security_GroupEditItemViewModel or null
            // can be assigned without the cast throwing.
            set => ViewModel = (Security_GroupEditItemViewModel)value;
        }
    }
}
