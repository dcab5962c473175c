/*
 * A ReactiveUI view over a Type_AdresseEditItemViewModel, whose constructor routes that view model
 * into DataContext for the XAML bindings.
 */
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;

using Telerik.Windows.Controls;
using ReactiveUI;

using SocketMobile.Capture;

using SelvoFen.App.Rise.Win.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.Strings;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditType_AdressePage.xaml
	/// </summary>
	public partial class EditType_AdressePage : UserControl, IViewFor<Type_AdresseEditItemViewModel>, IActivatableView
	{
		/// <summary>
		/// After InitializeComponent builds the controls, the binding sets DataContext from
		/// ViewModel.
		/// </summary>
		public EditType_AdressePage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Type_AdresseEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			// Null passes through the cast, and a value of another type throws
			// InvalidCastException.
			set { ViewModel = (Type_AdresseEditItemViewModel)value; }
		}

		#endregion
	}
}
