/*
 * User control acting as the ReactiveUI view for the client credit note edit view model. The view
 * model becomes the DataContext for the XAML bindings, and PropertyDisplayName names the columns
 * the grid generates automatically.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Win.Helpers;
using ReactiveUI;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditAvoir_ClientPage : UserControl, IViewFor<Avoir_ClientEditItemViewModel>
    {
        public EditAvoir_ClientPage()
        {
            InitializeComponent();
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        public Avoir_ClientEditItemViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            set => ViewModel = (Avoir_ClientEditItemViewModel)value;
        }

        private void OnAutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
        {
            PropertyDisplayName.InsertColumnName(e);
        }
    }
}
