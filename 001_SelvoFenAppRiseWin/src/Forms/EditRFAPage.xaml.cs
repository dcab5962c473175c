using System.Collections.Generic;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using Telerik.Windows.Controls;
using ReactiveUI;

using SocketMobile.Capture;

using SelvoFen.App.Rise.Win.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.Strings;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditRFAPage.xaml
	/// </summary>
	public partial class EditRFAPage : UserControl, IViewFor<RFAEditItemViewModel>, IActivatableView
	{
		public EditRFAPage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public RFAEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			// Null passes through the cast, and any other type throws InvalidCastException.
			set { ViewModel = (RFAEditItemViewModel)value; }
		}

		#endregion

		/// <summary>
		/// Each column event gets a newly built one-entry list naming
		/// MappedInformation_Reclamation, which InsertColumnNameWithColumnsToHide receives along
		/// with the event args.
		/// </summary>
		private void OnAutoGeneratingColumn_WithoutN_1(object sender, GridViewAutoGeneratingColumnEventArgs e)
		{
			e.InsertColumnNameWithColumnsToHide(new List<string> { "MappedInformation_Reclamation" });
		}
	}
}
