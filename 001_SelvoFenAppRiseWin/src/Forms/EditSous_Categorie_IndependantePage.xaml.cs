/*
 * A ReactiveUI view over a Sous_Categorie_IndependanteEditItemViewModel. The constructor binds
 * ViewModel onto DataContext so that the XAML bindings read the view model.
 */
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;

using Telerik.Windows.Controls;
using ReactiveUI;

using SocketMobile.Capture;

using SelvoFen.App.Rise.Win.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.Strings;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditSous_Categorie_IndependantePage.xaml
	/// </summary>
	public partial class EditSous_Categorie_IndependantePage : UserControl, IViewFor<Sous_Categorie_IndependanteEditItemViewModel>, IActivatableView
	{
		public EditSous_Categorie_IndependantePage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		/// <summary>
		/// This is the storage shared with the untyped IViewFor.ViewModel below, which reads it and
		/// casts values into it. It stays null until assigned.
		/// </summary>
		public Sous_Categorie_IndependanteEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			set { ViewModel = (Sous_Categorie_IndependanteEditItemViewModel)value; }
		}

		#endregion
	}
}
