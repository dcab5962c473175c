/*
 * A view model for one purchase-order content row. Its responsible employee is chosen from a list
 * of current employees loaded asynchronously. Initialize_1_FKAsync selects the row's responsible
 * employee, or the connected user when the row has none, and fetches that employee separately when
 * the filtered list lacks them. ToNewEntitySpecifics writes the selected employee's key back onto
 * the row. Each constructor stamps Date_Saisie with today's date before EndConstructor, and one
 * also records the parent edit view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SelvoFen.App.Services;
using Telerik.Windows.Controls.GridView;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using ReactiveUI.Fody.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Attributes;
using ReactiveUI;
using Splat;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
	public class ComAchat_ContenuItemViewModel
		: ObservableItemViewModel<Vue_ComAchat_Contenu_List, SelvoFen.Entities.ComAchat_Contenu>
	{
		#region Constructors


		public ComAchat_ContenuItemViewModel()
			: base(null)
		{
		    // Builds today's date at midnight from its parts; at 15:30 on any day the result is
		    // that day at 00:00.
		    Date_Saisie = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
		    EndConstructor();
		}
		

		public ComAchat_ContenuItemViewModel(Vue_ComAchat_Contenu_List item)
			: base(item)
		{
		    Date_Saisie = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
		    EndConstructor();
		}

		/// <summary>
		/// The parent edit view model is stored before EndConstructor, so it is already set when
		/// that call runs.
		/// </summary>
		public ComAchat_ContenuItemViewModel(Vue_ComAchat_Contenu_List item, ComAchatEditItemViewModel parent)
			: base(item)
		{
		    Date_Saisie = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
		    ComAchatItem = parent;
		    EndConstructor();
		}

		



		#endregion Constructors
		

		#region Fields
		[Reactive]
        public long Identifiant { get; set; }
        [Reactive]
        public string Titre { get; set; }
        [Reactive]
        public string Commentaire { get; set; }
        [Reactive]
        public string Commentaire_Reponse { get; set; }
        [Reactive]
        public long? ComAchat { get; set; }
        [Reactive]
        public long? Salarie_Responsable { get; set; }
        [Reactive]
        public DateTime? Date_Saisie { get; set; }
        [Reactive]
        public DateTime? Delai_Reponse { get; set; }
        [Reactive]
        public bool Clos { get; set; }

		
		


		private ComAchatEditItemViewModel _ComAchatItem;
		[Reactive]
		public ComAchatEditItemViewModel ComAchatItem { get { return _ComAchatItem; } set { this.RaiseAndSetIfChanged(ref _ComAchatItem, value); } }
		private Vue_Salarie_List _Salarie;
		[Reactive, Hide(true)]
		public Vue_Salarie_List Salarie { get { return _Salarie; } set { this.RaiseAndSetIfChanged(ref _Salarie, value); } }
		
		private List<Vue_Salarie_List> _List_Salarie;
		/// <summary>
		/// A list that can be used to feed a combo box for the List_Salarie
		/// </summary>
		[Reactive, Hide(true)]
		public List<Vue_Salarie_List> List_Salarie { get { return _List_Salarie; } set { this.RaiseAndSetIfChanged(ref _List_Salarie, value); } }

        #endregion Fields
        

		#region Public methods
		public override async Task Initialize_0_LoadListsAsync()
		{
			await base.Initialize_0_LoadListsAsync();

			AddLoadListTask(
				async () =>
				{
				    // Keeps only employees with Service equal to 2 who are not flagged Parti. If
				    // the store returns null, the ?. leaves List_Salarie null.
				    List_Salarie = (await App.Services.DataAccessService.Current.SalarieDataStore.GetViewItemsAsync(false))?
				        .Where(sal => sal.Service == 2 && !sal.Parti)
				        .ToList();
				});
		}

		public override async Task Initialize_1_FKAsync(Vue_ComAchat_Contenu_List item)
		{
			await base.Initialize_1_FKAsync(item);

			// Since && binds tighter than ||, a row's own responsible wins. A row with no
			// responsible matches the connected user's Salarie, so a user with Salarie 7 gets
			// entry 7.
			Salarie = List_Salarie?.FirstOrDefault(x => x.Identifiant == item?.Salarie_Responsable
			                                            || item?.Salarie_Responsable == null && x.Identifiant == ShellViewModel.Current.ConnectedUser?.Salarie);
			// A responsible employee filtered out by the service or Parti test is fetched
			// individually.
			if (Salarie == null && item?.Salarie_Responsable != null)
			{
				Vue_Salarie_List salarie = await App.Services.DataAccessService.Current.SalarieDataStore.GetViewItemAsync(item.Salarie_Responsable);
				if (salarie != null)
				{
					// The fetched employee is appended so the combo box can show them, and the
					// lookup is then repeated against the enlarged list.
					List_Salarie.Add(salarie);
					Salarie = List_Salarie?.FirstOrDefault(x => x.Identifiant == item?.Salarie_Responsable);
				}
			}
		}

		public override async Task Initialize_2_NNAsync(Vue_ComAchat_Contenu_List item)
		{
			await base.Initialize_2_NNAsync(item);

		}

		public override async Task Initialize_3_WhenAnyAsync(Vue_ComAchat_Contenu_List item)
		{
			await base.Initialize_3_WhenAnyAsync(item);
		}

		public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_ComAchat_Contenu_List item)
		{
			await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
		}

		/// <summary>
		/// Changes the passed row in place and returns the same instance. With no employee
		/// selected, Salarie_Responsable becomes null.
		/// </summary>
		public override Vue_ComAchat_Contenu_List ToNewEntitySpecifics(Vue_ComAchat_Contenu_List item)
		{
			item.Salarie_Responsable = Salarie?.Identifiant;

			return item;
		}

		#endregion Public methods

	}
}
