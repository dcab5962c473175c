/*
 * WPF editor view for an Inventaire_ContenuEditItemViewModel, tied to it through ReactiveUI's
 * IViewFor contract; the page's code does nothing beyond that connection.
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
	/// Logique d'interaction pour EditInventaire_ContenuPage.xaml
	/// </summary>
	public partial class EditInventaire_ContenuPage : UserControl, IViewFor<Inventaire_ContenuEditItemViewModel>, IActivatableView
	{
		/// <summary>
		/// The XAML controls are built first, then ViewModel is bound into DataContext so every
		/// binding in the markup reads from the edit item.
		/// </summary>
		public EditInventaire_ContenuPage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Inventaire_ContenuEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			// A non-null value of another type throws InvalidCastException here, while null passes
			// the cast and clears ViewModel.
			set { ViewModel = (Inventaire_ContenuEditItemViewModel)value; }
		}

		#endregion
	}
}
