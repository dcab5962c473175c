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
	/// Logique d'interaction pour EditConteneurPage.xaml
	/// </summary>
	public partial class EditConteneurPage : UserControl, IViewFor<ConteneurEditItemViewModel>, IActivatableView
	{
		public EditConteneurPage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public ConteneurEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			// Because of this cast, null clears the view model and a value of another type throws
			// InvalidCastException.
			set { ViewModel = (ConteneurEditItemViewModel)value; }
		}

		#endregion

		/// <summary>
		/// Passes each generated column's event args to the InsertColumnName extension from
		/// Helpers.
		/// </summary>
		private void OnAutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
		{
			e.InsertColumnName();
		}
	}
}
