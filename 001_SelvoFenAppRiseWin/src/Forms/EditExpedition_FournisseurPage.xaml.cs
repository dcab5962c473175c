/*
 * WPF editor view for an Expedition_FournisseurEditItemViewModel, tied to it through ReactiveUI's
 * IViewFor contract.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditExpedition_FournisseurPage.xaml
	/// </summary>
	public partial class EditExpedition_FournisseurPage : UserControl, IViewFor<Expedition_FournisseurEditItemViewModel>, IActivatableView
	{
		/// <summary>
		/// The XAML controls are built first, then ViewModel is bound into DataContext so the
		/// markup's bindings read from the edit item.
		/// </summary>
		public EditExpedition_FournisseurPage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Expedition_FournisseurEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			// A non-null value of another type throws InvalidCastException here, while null passes
			// the cast and clears ViewModel.
			set { ViewModel = (Expedition_FournisseurEditItemViewModel)value; }
		}

		#endregion
	}
}
