/*
 * WPF user control serving as the ReactiveUI view for ServiceEditItemViewModel. Its ViewModel is
 * mirrored into DataContext, which the markup's bindings use as their source.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditServicePage.xaml
	/// </summary>
	public partial class EditServicePage : UserControl, IViewFor<ServiceEditItemViewModel>, IActivatableView
	{
		public EditServicePage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public ServiceEditItemViewModel ViewModel { get; set; }

		/// <summary>
		/// Untyped entry point for generic ReactiveUI code; it reads and writes the typed property
		/// through a cast.
		/// </summary>
		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			set { ViewModel = (ServiceEditItemViewModel)value; }
		}

		#endregion
	}
}
