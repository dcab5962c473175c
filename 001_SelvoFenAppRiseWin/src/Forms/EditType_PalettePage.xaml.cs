/*
 * WPF user control that ReactiveUI pairs with Type_PaletteEditItemViewModel. Its ViewModel is
 * pushed into DataContext, which serves as the source for the markup's bindings.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditType_PalettePage.xaml
	/// </summary>
	public partial class EditType_PalettePage : UserControl, IViewFor<Type_PaletteEditItemViewModel>, IActivatableView
	{
		public EditType_PalettePage()
		{
			// Creates the markup's controls first, so the DataContext binding below reaches
			// existing elements.
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Type_PaletteEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			set { ViewModel = (Type_PaletteEditItemViewModel)value; }
		}

		#endregion
	}
}
