/*
 * WPF user control that is the ReactiveUI view for Statut_TicketEditItemViewModel. It copies
 * ViewModel into DataContext so the markup's bindings take the view model as their source.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditStatut_TicketPage.xaml
	/// </summary>
	public partial class EditStatut_TicketPage : UserControl, IViewFor<Statut_TicketEditItemViewModel>, IActivatableView
	{
		public EditStatut_TicketPage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Statut_TicketEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			// A value of another type throws InvalidCastException; null clears the property.
			set { ViewModel = (Statut_TicketEditItemViewModel)value; }
		}

		#endregion
	}
}
