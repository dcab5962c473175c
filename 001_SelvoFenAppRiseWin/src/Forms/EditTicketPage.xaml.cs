/*
 * WPF user control serving as the ReactiveUI view for TicketEditItemViewModel. Its ViewModel is
 * copied into DataContext for the bindings declared in the markup.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditTicketPage.xaml
	/// </summary>
	public partial class EditTicketPage : UserControl, IViewFor<TicketEditItemViewModel>, IActivatableView
	{
		public EditTicketPage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public TicketEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			// Any other type throws InvalidCastException; null simply clears the typed property.
			set { ViewModel = (TicketEditItemViewModel)value; }
		}

		#endregion
	}
}
