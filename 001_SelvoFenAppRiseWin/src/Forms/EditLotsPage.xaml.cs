/*
 * Code-behind for the lots edit page. It only mirrors ViewModel into DataContext and exposes it
 * through IViewFor. It has no grid column handler.
 */
using System.Windows;
using System.Windows.Controls;
using System.Reactive.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using ReactiveUI;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditLotsPage : UserControl, IViewFor<LotEditItemViewModel>
    {
        public EditLotsPage()
        {
            InitializeComponent();


            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);
        }

        public LotEditItemViewModel ViewModel { get; set; }

        /// <summary>
        /// The setter casts, so a wrong type throws and null is accepted.
        /// </summary>
        object IViewFor.ViewModel {
            get { return ViewModel; }
            set { ViewModel = (LotEditItemViewModel) value; }
        }
    }
}
