using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Win.Helpers;
using ReactiveUI;
using System.Reactive.Linq;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditFacture_ClientPage : UserControl, IViewFor<Facture_ClientEditItemViewModel>
    {
        public EditFacture_ClientPage()
        {
            this.InitializeComponent();

            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        public Facture_ClientEditItemViewModel ViewModel { get; set; }
        object IViewFor.ViewModel
        {
            get => ViewModel;
            set => ViewModel = (Facture_ClientEditItemViewModel)value;
        }

        /// <summary>
        /// Runs once for each column the Telerik grid auto-generates. The event args carry the new
        /// column to PropertyDisplayName.InsertColumnName before the grid adds it.
        /// </summary>
        private void OnAutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
        {
            PropertyDisplayName.InsertColumnName(e);
        }
}
}
