/*
 * WPF user control serving as the ReactiveUI view for Veille_ReglementaireEditItemViewModel. Its
 * ViewModel becomes the DataContext, so the markup's bindings resolve against the view model.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditVeille_ReglementairePage.xaml
	/// </summary>
	public partial class EditVeille_ReglementairePage : UserControl, IViewFor<Veille_ReglementaireEditItemViewModel>, IActivatableView
	{
		public EditVeille_ReglementairePage()
		{
			// Must come before the binding so the markup's named controls exist by then.
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Veille_ReglementaireEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			set { ViewModel = (Veille_ReglementaireEditItemViewModel)value; }
		}

		#endregion
	}
}
