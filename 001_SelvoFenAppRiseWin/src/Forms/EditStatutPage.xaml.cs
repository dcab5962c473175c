/*
 * WPF user control acting as the ReactiveUI view for StatutEditItemViewModel. Its ViewModel is
 * mirrored into DataContext for the markup's bindings.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditStatutPage.xaml
	/// </summary>
	public partial class EditStatutPage : UserControl, IViewFor<StatutEditItemViewModel>, IActivatableView
	{
		public EditStatutPage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public StatutEditItemViewModel ViewModel { get; set; }

		/// <summary>
		/// Generic ReactiveUI code uses this untyped property; the setter casts to the typed one.
		/// </summary>
		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			set { ViewModel = (StatutEditItemViewModel)value; }
		}

		#endregion
	}
}
