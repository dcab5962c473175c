/*
 * WPF editor view for a Messagerie_EntrepriseEditItemViewModel, tied to it through ReactiveUI's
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
	/// Logique d'interaction pour EditMessagerie_EntreprisePage.xaml
	/// </summary>
	public partial class EditMessagerie_EntreprisePage : UserControl, IViewFor<Messagerie_EntrepriseEditItemViewModel>, IActivatableView
	{
		/// <summary>
		/// The XAML controls are built first, then ViewModel is bound into DataContext so every
		/// binding in the markup reads from the edit item.
		/// </summary>
		public EditMessagerie_EntreprisePage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Messagerie_EntrepriseEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			// A non-null value of another type throws InvalidCastException here, while null passes
			// the cast and clears ViewModel.
			set { ViewModel = (Messagerie_EntrepriseEditItemViewModel)value; }
		}

		#endregion
	}
}
