/*
 * Code-behind for the Bulletin_Analyse edit page. It mirrors ViewModel into DataContext for the
 * XAML bindings. It exposes the view model untyped through IViewFor, and passes grid columns to
 * the PropertyDisplayName helper.
 */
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
    public partial class EditBulletin_AnalysePage : UserControl, IViewFor<Bulletin_AnalyseEditItemViewModel>
    {
        public EditBulletin_AnalysePage()
        {
            InitializeComponent();


            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);
        }

        public Bulletin_AnalyseEditItemViewModel ViewModel { get; set; }

        object IViewFor.ViewModel {
            get { return ViewModel; }
            set { ViewModel = (Bulletin_AnalyseEditItemViewModel) value; }
        }

        /// <summary>
        /// Unlike the Amelioration_Continue page, this handler passes no hide list, so the helper
        /// receives only the event arguments.
        /// </summary>
        void OnAutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
        {
            PropertyDisplayName.InsertColumnName(e);
        }
    }
}
