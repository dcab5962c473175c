/*
 * WPF user control serving as the ReactiveUI view for Type_ContratEditItemViewModel. Its ViewModel
 * is mirrored into DataContext, and the markup's bindings read from that.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditType_ContratPage.xaml
	/// </summary>
	public partial class EditType_ContratPage : UserControl, IViewFor<Type_ContratEditItemViewModel>, IActivatableView
	{
		public EditType_ContratPage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Type_ContratEditItemViewModel ViewModel { get; set; }

		/// <summary>
		/// Generic ReactiveUI code assigns the view model here without knowing its type; the setter
		/// casts it.
		/// </summary>
		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			set { ViewModel = (Type_ContratEditItemViewModel)value; }
		}

		#endregion
	}
}
