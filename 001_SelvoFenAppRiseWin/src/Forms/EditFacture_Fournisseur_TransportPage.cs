using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using ReactiveUI;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditFacture_Fournisseur_TransportPage : UserControl, IViewFor<Facture_Fournisseur_TransportEditItemViewModel>
    {
        public EditFacture_Fournisseur_TransportPage()
        {
            InitializeComponent();
            ReactiveUI.WhenAnyMixin.WhenAnyValue<EditFacture_Fournisseur_TransportPage, Facture_Fournisseur_TransportEditItemViewModel>(this, x => x.ViewModel).BindTo(this, x => x.DataContext, (object)null);
        }
        public Facture_Fournisseur_TransportEditItemViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get => (object)ViewModel;
            // A value of another type throws InvalidCastException here; null passes through.
            set => ViewModel = (Facture_Fournisseur_TransportEditItemViewModel)value;
        }


        private void OnAutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
        {
            // Every column the grid generates on its own passes through the PropertyDisplayName
            // helper shared with other pages.
            Win.Helpers.PropertyDisplayName.InsertColumnName(e);
        }


    }
}
