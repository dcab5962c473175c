/*
 * WPF user control acting as the ReactiveUI view for Type_EvenementEditItemViewModel. ViewModel is
 * copied into DataContext so every binding in the markup resolves against the view model.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditType_EvenementPage.xaml
	/// </summary>
	public partial class EditType_EvenementPage : UserControl, IViewFor<Type_EvenementEditItemViewModel>, IActivatableView
	{
		public EditType_EvenementPage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Type_EvenementEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			// Only a Type_EvenementEditItemViewModel or null is accepted; anything else throws
			// InvalidCastException.
			set { ViewModel = (Type_EvenementEditItemViewModel)value; }
		}

		#endregion
	}
}
