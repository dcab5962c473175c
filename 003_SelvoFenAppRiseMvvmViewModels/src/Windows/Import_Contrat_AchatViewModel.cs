using System.ComponentModel;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
	public class Import_Contrat_AchatViewModel : ObservableViewModel
	{
		/// <summary>
		/// ReactiveUI.Fody weaves change notification into this setter, so bindings see every new
		/// value of the confirmation flag.
		/// </summary>
		[Reactive]
		public bool Result { get; set; }

		/// <summary>
		/// Only assigning a new list raises a property change here; ticking or adding items is
		/// reported through the BindingList's own ListChanged events.
		/// </summary>
		[Reactive]
		public BindingList<SelectableObject<Vue_Article_List>> List { get; set; }



		public override void Dispose()
		{
			base.Dispose();
		}
	}
}
