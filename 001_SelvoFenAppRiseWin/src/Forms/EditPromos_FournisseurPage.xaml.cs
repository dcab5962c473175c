/*
 * A ReactiveUI view over a Promo_FournisseurEditItemViewModel, whose constructor pushes that view
 * model into DataContext for the XAML bindings.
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
	/// Logique d'interaction pour EditPromos_FournisseurPage.xaml
	/// </summary>
	public partial class EditPromos_FournisseurPage : UserControl, IViewFor<Promo_FournisseurEditItemViewModel>, IActivatableView
	{
		public EditPromos_FournisseurPage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Promo_FournisseurEditItemViewModel ViewModel { get; set; }

		/// <summary>
		/// Lets ReactiveUI get and set the view model untyped. The setter's cast accepts null and
		/// throws InvalidCastException for a wrong type.
		/// </summary>
		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			set { ViewModel = (Promo_FournisseurEditItemViewModel)value; }
		}

		#endregion
	}
}
