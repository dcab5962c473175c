using System.Windows.Controls;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using ReactiveUI;
using System.Reactive.Disposables;
using Telerik.Windows.Controls;
using SelvoFen.App.Rise.Win.Helpers;

namespace SelvoFen.App.Rise.Win.Forms
{
    /// <summary>
    /// Interaction logic for EditComAchatPage.xaml
    /// </summary>
    public partial class EditComAchatPage : UserControl, IViewFor<ComAchatEditItemViewModel>
    {
        public EditComAchatPage()
        {
            InitializeComponent();

			this.WhenAnyValue(x => x.ViewModel)
            .BindTo(this, x => x.DataContext);
		}

        public ComAchatEditItemViewModel ViewModel { get; set; }
        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (ComAchatEditItemViewModel)value; }
        }

        private void OnAutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
        {
            PropertyDisplayName.InsertColumnName(e);
        }

        private void OnAutoGeneratingColumnSalaries(object sender, GridViewAutoGeneratingColumnEventArgs e)
        {
            // A new two-name list is built on every call, which means once for each column the
            // grid generates.
            PropertyDisplayName.InsertColumnNameWithColumnsToShow(e, new System.Collections.Generic.List<string> { "Nom", "Prenom" });
        }
    }
}
