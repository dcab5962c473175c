/*
 * WPF user control acting as the ReactiveUI view for SexEditItemViewModel. ViewModel is copied
 * into DataContext for the bindings declared in the markup.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditSexPage.xaml
	/// </summary>
	public partial class EditSexPage : UserControl, IViewFor<SexEditItemViewModel>, IActivatableView
	{
		public EditSexPage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public SexEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			// Any other type throws InvalidCastException here; null passes through.
			set { ViewModel = (SexEditItemViewModel)value; }
		}

		#endregion
	}
}
