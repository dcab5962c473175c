/*
 * Loads five groups of employees for a home view, one after another, from the employee data store:
 * absent, birthday, birthday-week, teleworking and in-training. Each record is wrapped in a
 * Vue_Salaire_ListWithPicture that is linked back to its source record through SetParent. Once all
 * five lists are filled, each group's Visible flag is set to whether that group has any members.
 * No commands are added.
 */
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.App.Services;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Controls.Home
{
	public class HomeInfoUsersViewModel : ObservableViewModel
	{
		public HomeInfoUsersViewModel()
			: base(null)
		{
			EndConstructor();
		}
	
		#region Properties
		/**********************************************************************************************************************************/
		[Reactive] public List<Vue_Salaire_ListWithPicture> SalariesAbsents { get; set; } = null;
		[Reactive] public List<Vue_Salaire_ListWithPicture> SalariesTeletravail { get; set; } = null;
		[Reactive] public List<Vue_Salaire_ListWithPicture> SalariesFormation { get; set; } = null;
		[Reactive] public List<Vue_Salaire_ListWithPicture> SalariesAnniversaire { get; set; } = null;
		[Reactive] public List<Vue_Salaire_ListWithPicture> SalariesAnniversaireWeek { get; set; } = null;
		/**********************************************************************************************************************************/
		[Reactive] public bool SalariesAbsentsVisible { get; set; } = false;
		[Reactive] public bool SalariesTeletravailVisible { get; set; } = false;
		[Reactive] public bool SalariesFormationVisible { get; set; } = false;
		[Reactive] public bool SalariesAnniversaireVisible { get; set; } = false;
		[Reactive] public bool SalariesAnniversaireWeekVisible { get; set; } = false;
		#endregion

		public async override Task SomeStuffToDoBeforeEndLoaded()
		{
			IEnumerable<Vue_Salarie_List> listSalaries = await DataAccessService.Current.SalarieDataStore.GetSalarieAbsents();
			// The two boolean arguments differ by group. The absent, teleworking and in-training
			// lists pass false then true, the birthday list passes false twice, and the
			// birthday-week list passes true then false.
			SalariesAbsents = listSalaries.Select(x => new Vue_Salaire_ListWithPicture(x, false, true).SetParent<Vue_Salaire_ListWithPicture, Vue_Salarie_List>(x)).ToList();

			// listSalaries is reused for each query. Each projection is materialized by ToList
			// before the variable is reassigned, so every list keeps its own query's results.
			listSalaries = await DataAccessService.Current.SalarieDataStore.GetSalairesAnniversaire();
			SalariesAnniversaire = listSalaries.Select(x => new Vue_Salaire_ListWithPicture(x, false, false).SetParent<Vue_Salaire_ListWithPicture, Vue_Salarie_List>(x)).ToList();

			listSalaries = await DataAccessService.Current.SalarieDataStore.GetSalairesAnniversaireWeek();
			SalariesAnniversaireWeek = listSalaries.Select(x => new Vue_Salaire_ListWithPicture(x, true, false).SetParent<Vue_Salaire_ListWithPicture, Vue_Salarie_List>(x)).ToList();

			listSalaries = await DataAccessService.Current.SalarieDataStore.GetSalarieTeletravail();
			SalariesTeletravail = listSalaries.Select(x => new Vue_Salaire_ListWithPicture(x, false, true).SetParent<Vue_Salaire_ListWithPicture, Vue_Salarie_List>(x)).ToList();

			listSalaries = await DataAccessService.Current.SalarieDataStore.GetSalarieFormation();
			SalariesFormation = listSalaries.Select(x => new Vue_Salaire_ListWithPicture(x, false, true).SetParent<Vue_Salaire_ListWithPicture, Vue_Salarie_List>(x)).ToList();

			SalariesAbsentsVisible = SalariesAbsents.Any();
			SalariesTeletravailVisible = SalariesTeletravail.Any();
			SalariesFormationVisible = SalariesFormation.Any();
			SalariesAnniversaireVisible = SalariesAnniversaire.Any();
			SalariesAnniversaireWeekVisible = SalariesAnniversaireWeek.Any();
		}

		/// <summary>
		/// Left empty because this view model has no commands of its own.
		/// </summary>
		protected override void InitializeMoreCommands()
		{
		}
	}
}
