using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using System.Reactive.Linq;
using SelvoFen.App.Rise.Win.Helpers;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using TelerikWindows = Telerik.Windows.Controls;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using ReactiveUI;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditPlan_ControlePage : UserControl, IViewFor<Plan_ControleEditItemViewModel>
    {
        public EditPlan_ControlePage()
        {
            InitializeComponent();


            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);
        }

        public Plan_ControleEditItemViewModel ViewModel { get; set; }

        object IViewFor.ViewModel {
            get { return ViewModel; }
            // The cast throws InvalidCastException for any non-null value that is not a
            // Plan_ControleEditItemViewModel.
            set { ViewModel = (Plan_ControleEditItemViewModel) value; }
        }

        /// <summary>
        /// Every generated column goes through the helper, and no property names are passed for
        /// hiding.
        /// </summary>
        void OnAutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
        {
            PropertyDisplayName.InsertColumnName(e);
        }
    }
}
