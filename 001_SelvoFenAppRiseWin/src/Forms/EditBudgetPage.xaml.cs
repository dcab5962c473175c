using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Win.Helpers;
using ReactiveUI;
using System.Collections.Generic;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditBudgetPage : UserControl, IViewFor<BudgetEditItemViewModel>
    {
        public EditBudgetPage()
        {
            InitializeComponent();
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        public BudgetEditItemViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            set => ViewModel = (BudgetEditItemViewModel)value;
        }

        /// <summary>
        /// The interpolated string has no placeholders, so the only column hidden is the one named
        /// exactly MappedInformation_Reclamation; the helper handles the remaining columns.
        /// </summary>
        private void OnAutoGeneratingColumn_WithoutN_1(object sender, GridViewAutoGeneratingColumnEventArgs e)
        {
            PropertyDisplayName.InsertColumnNameWithColumnsToHide(e, new List<string> { $"MappedInformation_Reclamation" });
        }
    }
}
