/*
 * Code-behind for the Type_Plan_Controle edit page. ViewModel is a plain auto-property, mirrored
 * into DataContext by the constructor's subscription and reachable untyped through IViewFor.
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
    public partial class EditType_Plan_ControlePage : UserControl, IViewFor<Type_Plan_ControleEditItemViewModel>
    {
        public EditType_Plan_ControlePage()
        {
            InitializeComponent();


            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);
        }

        public Type_Plan_ControleEditItemViewModel ViewModel { get; set; }

        /// <summary>
        /// The setter casts, so assigning an object of another type throws InvalidCastException,
        /// while null passes through.
        /// </summary>
        object IViewFor.ViewModel {
            get { return ViewModel; }
            set { ViewModel = (Type_Plan_ControleEditItemViewModel) value; }
        }
    }
}
