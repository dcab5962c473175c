/*
 * WPF user control that ReactiveUI can pair with Point_Proprete_EntrepotEditItemViewModel. Its
 * ViewModel is copied into DataContext, and the markup's bindings then read their values from it.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditPoint_Proprete_EntrepotPage.xaml
	/// </summary>
	public partial class EditPoint_Proprete_EntrepotPage : UserControl, IViewFor<Point_Proprete_EntrepotEditItemViewModel>, IActivatableView
	{
		public EditPoint_Proprete_EntrepotPage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Point_Proprete_EntrepotEditItemViewModel ViewModel { get; set; }

		/// <summary>
		/// The untyped route lets ReactiveUI assign the view model without knowing its concrete
		/// type; the setter's cast rejects other types.
		/// </summary>
		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			set { ViewModel = (Point_Proprete_EntrepotEditItemViewModel)value; }
		}

		#endregion
	}
}
