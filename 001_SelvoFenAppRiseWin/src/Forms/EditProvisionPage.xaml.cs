/*
 * WPF user control that is the ReactiveUI view for ProvisionEditItemViewModel. Its ViewModel is
 * pushed into DataContext so that the markup's bindings use the view model as their source.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditProvisionPage.xaml
	/// </summary>
	public partial class EditProvisionPage : UserControl, IViewFor<ProvisionEditItemViewModel>, IActivatableView
	{
		public EditProvisionPage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public ProvisionEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			// Throws InvalidCastException for a non-matching type; a null value is accepted.
			set { ViewModel = (ProvisionEditItemViewModel)value; }
		}

		#endregion
	}
}
