/*
 * ReactiveUI view for the follow-up edit view model, which it mirrors into DataContext as the
 * binding source for the XAML.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Win.Helpers;
using ReactiveUI;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditSuiviPage : UserControl, IViewFor<SuiviEditItemViewModel>
    {
        public EditSuiviPage()
        {
            InitializeComponent();
            // The XAML bindings read from DataContext, so they resolve against whatever view model
            // is assigned here.
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        public SuiviEditItemViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            set => ViewModel = (SuiviEditItemViewModel)value;
        }
    }
}
