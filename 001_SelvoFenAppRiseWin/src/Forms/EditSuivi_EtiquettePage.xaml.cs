/*
 * WPF user control serving as the ReactiveUI view for Suivi_EtiquetteEditItemViewModel. The
 * ViewModel property is copied into DataContext, where the markup's bindings find their data.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditSuivi_EtiquettePage.xaml
	/// </summary>
	public partial class EditSuivi_EtiquettePage : UserControl, IViewFor<Suivi_EtiquetteEditItemViewModel>, IActivatableView
	{
		public EditSuivi_EtiquettePage()
		{
			// Runs before the binding so the markup's controls exist when DataContext is set.
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Suivi_EtiquetteEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			set { ViewModel = (Suivi_EtiquetteEditItemViewModel)value; }
		}

		#endregion
	}
}
