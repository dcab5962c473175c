/*
 * WPF user control that acts as the ReactiveUI view for Parametre_EntrepriseEditItemViewModel.
 * Whatever is assigned to ViewModel is copied into DataContext, so the markup's bindings read
 * straight from that view model.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditParametre_EntreprisePage.xaml
	/// </summary>
	public partial class EditParametre_EntreprisePage : UserControl, IViewFor<Parametre_EntrepriseEditItemViewModel>, IActivatableView
	{
		public EditParametre_EntreprisePage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Parametre_EntrepriseEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			// A value of any other type throws InvalidCastException here, while null passes
			// through and clears the typed property.
			set { ViewModel = (Parametre_EntrepriseEditItemViewModel)value; }
		}

		#endregion
	}
}
