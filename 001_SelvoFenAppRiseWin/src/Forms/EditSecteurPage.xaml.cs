/*
 * WPF user control acting as the ReactiveUI view for SecteurEditItemViewModel. The view model
 * assigned to ViewModel becomes the DataContext that the markup's bindings use.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditSecteurPage.xaml
	/// </summary>
	public partial class EditSecteurPage : UserControl, IViewFor<SecteurEditItemViewModel>, IActivatableView
	{
		public EditSecteurPage()
		{
			// Builds the markup's controls before the DataContext binding below can reach them.
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public SecteurEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			set { ViewModel = (SecteurEditItemViewModel)value; }
		}

		#endregion
	}
}
