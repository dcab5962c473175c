using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Win.Helpers;
using ReactiveUI;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditAnalysePage : UserControl, IViewFor<AnalyseEditItemViewModel>
    {
        public EditAnalysePage()
        {
            InitializeComponent();
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        public AnalyseEditItemViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            set => ViewModel = (AnalyseEditItemViewModel)value;
        }

        /// <summary>
        /// Called by the grid for each column it generates, so every column passes through
        /// InsertColumnName before it is shown.
        /// </summary>
        private void OnAutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
        {
            PropertyDisplayName.InsertColumnName(e);
        }
    }
}
