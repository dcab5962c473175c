using System.Windows.Controls;
using ReactiveUI;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Pages.Ventes
{
    /// <summary>
    /// Form of a client's transmission contact (mail and professional tag of the account), opened
    /// as a dialog by the contracts page's 'Return to Work' update.
    /// </summary>
    public partial class EditClient_TransmissionPage : UserControl, IViewFor<Client_TransmissionEditItemViewModel_With_List>
    {
        public EditClient_TransmissionPage()
        {
            InitializeComponent();
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        public Client_TransmissionEditItemViewModel_With_List ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (Client_TransmissionEditItemViewModel_With_List)value; }
        }
    }
}
