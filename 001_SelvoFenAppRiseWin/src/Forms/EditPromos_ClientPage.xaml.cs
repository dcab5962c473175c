/*
 * A ReactiveUI view over a Promo_ClientEditItemViewModel. Its constructor binds the typed
 * ViewModel onto DataContext so that the XAML bindings resolve against it.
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
	/// Logique d'interaction pour EditPromos_ClientPage.xaml
	/// </summary>
	public partial class EditPromos_ClientPage : UserControl, IViewFor<Promo_ClientEditItemViewModel>, IActivatableView
	{
		/// <summary>
		/// InitializeComponent first builds the XAML controls. The binding that follows sets
		/// DataContext from ViewModel, which stays null until a caller assigns one.
		/// </summary>
		public EditPromos_ClientPage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Promo_ClientEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			set { ViewModel = (Promo_ClientEditItemViewModel)value; }
		}

		#endregion
	}
}
