using System.Collections.Generic;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using SelvoFen.App.Rise.Win.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using ReactiveUI;

namespace SelvoFen.App.Rise.Win.Forms
{
    public partial class EditAmelioration_ContinuePage : UserControl, IViewFor<Amelioration_ContinueEditItemViewModel>
    {

        public EditAmelioration_ContinuePage()
        {
            InitializeComponent();


            // Each ViewModel value the subscription sees is written to DataContext, so the XAML
            // bindings resolve against the view model.
            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);
        }

        public Amelioration_ContinueEditItemViewModel ViewModel { get; set; }

        /// <summary>
        /// Untyped IViewFor access for ReactiveUI. The setter casts, so a value of another type
        /// throws InvalidCastException, while null passes through.
        /// </summary>
        object IViewFor.ViewModel {
            get { return ViewModel; }
            set { ViewModel = (Amelioration_ContinueEditItemViewModel) value; }
        }

        void OnAutoGeneratingColumn_WithoutN_1(object sender, GridViewAutoGeneratingColumnEventArgs e)
        {
            // nameof keeps the hide-list entry in step if MappedInformation_Amelioration_Continue
            // is renamed.
            PropertyDisplayName.InsertColumnNameWithColumnsToHide(e, new List<string>() { nameof(Amelioration_ContinueEditItemViewModel.MappedInformation_Amelioration_Continue) });
        }
    }
}
