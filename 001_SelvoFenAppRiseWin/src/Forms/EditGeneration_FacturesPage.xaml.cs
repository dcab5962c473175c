/*
 * Code-behind for a WPF page editing a Generation_FacturesEditItemViewModel. The constructor binds
 * ViewModel to DataContext, and one handler passes each column a grid auto-generates to
 * PropertyDisplayName.
 */
using System.Windows.Controls;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using ReactiveUI;
using System.Reactive.Disposables;
using Telerik.Windows.Controls;
using SelvoFen.App.Rise.Win.Helpers;

namespace SelvoFen.App.Rise.Win.Forms
{
    /// <summary>
    /// Interaction logic for EditGeneration_FacturesPage.xaml
    /// </summary>
    public partial class EditGeneration_FacturesPage : UserControl, IViewFor<Generation_FacturesEditItemViewModel>
    {
        public EditGeneration_FacturesPage()
        {
            InitializeComponent();

			this.WhenAnyValue(x => x.ViewModel)
            .BindTo(this, x => x.DataContext);
		}

        public Generation_FacturesEditItemViewModel ViewModel { get; set; }
        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (Generation_FacturesEditItemViewModel)value; }
        }

        /// <summary>
        /// Handles a grid's AutoGeneratingColumn event. All column work is left to
        /// PropertyDisplayName.InsertColumnName, which receives the event args and, through them,
        /// the generated column.
        /// </summary>
        private void OnAutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
        {
            PropertyDisplayName.InsertColumnName(e);
        }
    }
}
