/*
 * WPF user control that is the ReactiveUI view for Validation_EtiquetteEditItemViewModel. It
 * copies ViewModel into DataContext, which is where the markup's bindings take their values.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditValidation_EtiquettePage.xaml
	/// </summary>
	public partial class EditValidation_EtiquettePage : UserControl, IViewFor<Validation_EtiquetteEditItemViewModel>, IActivatableView
	{
		public EditValidation_EtiquettePage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Validation_EtiquetteEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			// A value of another type throws InvalidCastException; null passes through unchanged.
			set { ViewModel = (Validation_EtiquetteEditItemViewModel)value; }
		}

		#endregion
	}
}
