using System.ComponentModel;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using NLog;
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
	public class Import_Email_ClientViewModel : ObservableViewModel
	{
		/// <summary>
		/// The confirmation flag; ReactiveUI.Fody adds the change notification to this
		/// auto-property.
		/// </summary>
		[Reactive]
		public bool Result { get; set; }

		/// <summary>
		/// Replacing the list notifies bindings; selection changes inside it come only through
		/// BindingList events.
		/// </summary>
		[Reactive]
		public BindingList<SelectableObject<Vue_Client_List>> List { get; set; }

		public override void Dispose()
		{
			base.Dispose();
		}
	}
}
