using System.Windows.Controls;
using ReactiveUI;
using SelvoFen.App.Rise.Mvvm.ViewModels;

namespace SelvoFen.App.Rise.Win.Pages
{
    /// <summary>
    /// View of the version maintenance page the maintenance catalogue (Modules.List) opens.
    /// </summary>
    public partial class UpgradePage : UserControl, IViewFor<UpgradePageViewModel>
    {
        public UpgradePage()
        {
            InitializeComponent();
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        public UpgradePageViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (UpgradePageViewModel)value; }
        }
    }
}
