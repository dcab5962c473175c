/*
 * Edit page for an entreprise item that feeds its ViewModel into DataContext and tailors its
 * Telerik grids. Two column-generation handlers share one helper, and a clipboard handler limits
 * what can be copied.
 */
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
	/// Logique d'interaction pour EditEntreprisePage.xaml
	/// </summary>
	public partial class EditEntreprisePage : UserControl, IViewFor<EntrepriseEditItemViewModel>, IActivatableView
	{
		public EditEntreprisePage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public EntrepriseEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			set { ViewModel = (EntrepriseEditItemViewModel)value; }
		}

		#endregion

		private void OnAutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
		{
			e.InsertColumnName();
		}

		/// <summary>
		/// Builds a fresh one-entry list naming MappedInformation_Entreprise for each generated
		/// column and passes it to the helper as the columns to hide.
		/// </summary>
		private void OnAutoGeneratingColumn_WithoutN_1(object sender, GridViewAutoGeneratingColumnEventArgs e)
		{
			e.InsertColumnNameWithColumnsToHide(new List<string> { "MappedInformation_Entreprise" });
		}

		/// <summary>
		/// Copies only cells from the column whose UniqueName is exactly "Email". Copying a row
		/// that holds a name cell and an Email cell yields just the Email value, and because the
		/// comparison is ordinal, "email" would be cancelled.
		/// </summary>
		private void RadGridView_CopyingCellClipboardContent(object sender, GridViewCellClipboardEventArgs e)
		{
			if (e.Cell.Column.UniqueName == "Email")
			{
				e.Cancel = false;
				return;
			}
			e.Cancel = true;
		}
	}
}
