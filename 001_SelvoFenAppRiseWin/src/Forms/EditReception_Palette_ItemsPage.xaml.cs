/*
 * WPF user control serving as the ReactiveUI view for Reception_Palette_ItemsEditItemViewModel. It
 * copies ViewModel into DataContext so the markup binds directly against the view model's
 * properties.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditReception_Palette_ItemsPage.xaml
	/// </summary>
	public partial class EditReception_Palette_ItemsPage : UserControl, IViewFor<Reception_Palette_ItemsEditItemViewModel>, IActivatableView
	{
		public EditReception_Palette_ItemsPage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Reception_Palette_ItemsEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			// Only a Reception_Palette_ItemsEditItemViewModel or null is accepted; anything else
			// throws InvalidCastException.
			set { ViewModel = (Reception_Palette_ItemsEditItemViewModel)value; }
		}

		#endregion
	}
}
