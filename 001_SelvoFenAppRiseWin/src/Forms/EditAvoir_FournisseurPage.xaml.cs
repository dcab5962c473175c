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
    public partial class EditAvoir_FournisseurPage : UserControl, IViewFor<Avoir_FournisseurEditItemViewModel>
    {
        public EditAvoir_FournisseurPage()
        {
            InitializeComponent();


            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);
        }

        public Avoir_FournisseurEditItemViewModel ViewModel { get; set; }

        /// <summary>
        /// The setter casts, so a value of another type throws InvalidCastException, while null is
        /// accepted.
        /// </summary>
        object IViewFor.ViewModel {
            get { return ViewModel; }
            set { ViewModel = (Avoir_FournisseurEditItemViewModel) value; }
        }

        void OnAutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
        {
            PropertyDisplayName.InsertColumnName(e);
        }
    }
}
