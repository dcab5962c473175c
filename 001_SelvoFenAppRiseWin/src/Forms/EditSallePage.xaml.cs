/*
 * WPF user control serving as the ReactiveUI view for SalleEditItemViewModel. Its ViewModel is
 * copied into DataContext, so the markup's bindings read from the view model.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditSallePage.xaml
	/// </summary>
	public partial class EditSallePage : UserControl, IViewFor<SalleEditItemViewModel>, IActivatableView
	{
		public EditSallePage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public SalleEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			// Throws InvalidCastException for any type other than SalleEditItemViewModel; null is
			// let through.
			set { ViewModel = (SalleEditItemViewModel)value; }
		}

		#endregion
	}
}
