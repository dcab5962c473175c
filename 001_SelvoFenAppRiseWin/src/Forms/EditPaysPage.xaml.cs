/*
 * WPF user control serving as the ReactiveUI view for PaysEditItemViewModel. It mirrors ViewModel
 * into DataContext so every binding in the markup resolves against the view model.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditPaysPage.xaml
	/// </summary>
	public partial class EditPaysPage : UserControl, IViewFor<PaysEditItemViewModel>, IActivatableView
	{
		public EditPaysPage()
		{
			// Loads the markup first, so its controls exist before any DataContext reaches them.
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public PaysEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			set { ViewModel = (PaysEditItemViewModel)value; }
		}

		#endregion
	}
}
