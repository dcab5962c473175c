/*
 * WPF user control acting as the ReactiveUI view for RayonEditItemViewModel. The ViewModel
 * property is copied into DataContext for the markup's bindings.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditRayonPage.xaml
	/// </summary>
	public partial class EditRayonPage : UserControl, IViewFor<RayonEditItemViewModel>, IActivatableView
	{
		public EditRayonPage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public RayonEditItemViewModel ViewModel { get; set; }

		/// <summary>
		/// Untyped access used by generic ReactiveUI code; it forwards to the typed property above.
		/// </summary>
		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			set { ViewModel = (RayonEditItemViewModel)value; }
		}

		#endregion
	}
}
