/*
 * WPF user control acting as the ReactiveUI view for Type_ClientEditItemViewModel. The view model
 * held in ViewModel is pushed into DataContext, which the markup's bindings use.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditType_ClientPage.xaml
	/// </summary>
	public partial class EditType_ClientPage : UserControl, IViewFor<Type_ClientEditItemViewModel>, IActivatableView
	{
		public EditType_ClientPage()
		{
			// Builds the markup's controls before the binding that sets their DataContext.
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Type_ClientEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			set { ViewModel = (Type_ClientEditItemViewModel)value; }
		}

		#endregion
	}
}
