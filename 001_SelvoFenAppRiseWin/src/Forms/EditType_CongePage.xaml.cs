/*
 * WPF user control that is the ReactiveUI view for Type_CongeEditItemViewModel. It copies
 * ViewModel into DataContext so that the markup binds against the view model.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditType_CongePage.xaml
	/// </summary>
	public partial class EditType_CongePage : UserControl, IViewFor<Type_CongeEditItemViewModel>, IActivatableView
	{
		public EditType_CongePage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Type_CongeEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			// Throws InvalidCastException for a non-matching type; null passes through.
			set { ViewModel = (Type_CongeEditItemViewModel)value; }
		}

		#endregion
	}
}
