/*
 * Code-behind for the Type_FAF edit page. It keeps DataContext equal to ViewModel and exposes the
 * view model to ReactiveUI through the untyped IViewFor member.
 */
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
    public partial class EditType_FAFPage : UserControl, IViewFor<Type_FAFEditItemViewModel>
    {
        public EditType_FAFPage()
        {
            InitializeComponent();


            // The subscription is set up after InitializeComponent, so the XAML-built tree exists
            // when DataContext is first assigned.
            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);
        }

        public Type_FAFEditItemViewModel ViewModel { get; set; }

        object IViewFor.ViewModel {
            get { return ViewModel; }
            set { ViewModel = (Type_FAFEditItemViewModel) value; }
        }
    }
}
