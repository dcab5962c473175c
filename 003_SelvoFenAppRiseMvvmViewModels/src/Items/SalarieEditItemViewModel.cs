/*
 * Backs an edit form for one employee record, layered on the shared person editor it derives from.
 * The constructor creates every field wrapper and list, then hands off to the base initialization
 * steps. Those steps fill the lookup lists, wire the reactive links between fields, copy the
 * entity's related records into the form, and attach validation rules. SaveAsync writes the person
 * part and the employee row. Only when that succeeds does it write the three child collections,
 * using the returned identifier as their foreign key. The three remove commands move rows into
 * "removed" lists, which SaveAsync later deletes.
 */
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using SelvoFen.Strings.Enums;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Telerik.Windows.Controls;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
	public class SalarieEditItemViewModel : BasePersonneEditItemViewModel<Salarie>
	{
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<string> Matricule { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<string> Trigramme { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<string> Telephone_Pro { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<string> Email_Pro { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<bool?> Renmelia { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<int?> Societe { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<double?> Base_RTT { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<double?> Base_AFJ { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<double?> Base_CP_N { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<double?> Base_CP_N_1 { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<double?> Salaire { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<double?> Prime_Anciennete { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<string> Coefficient_Convention_Collective { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<double?> Prime_Divers { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<double?> Interessement { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<double?> Abondement { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<double> Base_Horaire { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<double> Solde_RTT_N_Dynamique { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<double> Solde_Conge_NmoinsUn_Dynamique { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<double> Solde_Conge_N_Dynamique { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<double> Solde_AFJ_N_Dynamique { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<double> Nb_Jrs_Travaille_N_1 { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<bool> OffLundi { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<bool> OffMardi { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<bool> OffMercredi { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<bool> OffJeudi { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<bool> OffVendredi { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<bool> TeleTravail_Lundi_Matin { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<bool> TeleTravail_Lundi_AM { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<bool> TeleTravail_Mardi_Matin { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<bool> TeleTravail_Mardi_AM { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<bool> TeleTravail_Mercredi_Matin { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<bool> TeleTravail_Mercredi_AM { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<bool> TeleTravail_Jeudi_Matin { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<bool> TeleTravail_Jeudi_AM { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<bool> TeleTravail_Vendredi_Matin { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<bool> TeleTravail_Vendredi_AM { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<bool> Forfait_Jour { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public bool Salaire_Conge { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<SelvoFen.Entities_Lists.Vue_Salarie_List> EstDirigePar { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<SelvoFen.Entities_Lists.Vue_Fonction_List> Fonction { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<SelvoFen.Entities_Lists.Vue_Service_List> Service { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<FichierItemViewModel> Fichier_Signature { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<string> Situation_Maritale { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<double?> Nb_Enfant { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<string> Num_Securite_sociale { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<string> Niveau_Etude { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<Tuple<string, string>> Calendar_Id_Selected { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<string> Commentaire { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<string> Contact_Urgence { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public bool IsAllowedEdit { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public BindingList<Salarie_Type_ContratItemViewModel> ListSalarie_Type_Contrat { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public Salarie_Type_ContratItemViewModel Salarie_Type_Contrat_Selectionne { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public List<Salarie_Type_ContratItemViewModel> ListSalarie_Type_Contrat_Supprimes { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public BindingList<Assignation_TicketItemViewModel> ListAssignation_Tickets { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public Assignation_TicketItemViewModel Assignation_Tickets_Selectionne { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public List<Assignation_TicketItemViewModel> ListAssignation_Tickets_Supprimes { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public BindingList<Salarie_SalaireItemViewModel> ListSalarie_Salaire { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public Salarie_SalaireItemViewModel Salarie_Salaire_Selectionne { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public List<Salarie_SalaireItemViewModel> ListSalarie_Salaire_Supprimes { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public List<SelvoFen.Entities_Lists.Vue_Salarie_List> List_EstDirigePar { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public List<SelvoFen.Entities_Lists.Vue_Fonction_List> List_Fonction { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public List<SelvoFen.Entities_Lists.Vue_Service_List> List_Service { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public List<SelvoFen.Entities_Lists.Vue_Type_Contrat_List> List_Salarie_Type_Contrats { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public List<Tuple<string, string>> List_Calendars { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public VerificationField<Tuple<int?, string>> Societe_Selected { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public List<Tuple<int?, string>> List_Societes { get; set; }

		public ReactiveUI.ReactiveCommand<object, System.Reactive.Unit> BrowseFichier_SignatureCommand { get; private set; }
		/// <summary>
		/// Leaves the current signature untouched when the picker returns null, so cancelling the
		/// dialog keeps the existing file.
		/// </summary>
		async void BrowseFichier_SignatureCommandAsync(object sender)
		{
			FichierItemViewModel fichierItemViewModel = await ShellViewModel.Current.ActionToPickAPicture.Invoke();

			if (fichierItemViewModel != null)
				Fichier_Signature.Value = fichierItemViewModel;
		}
		void InitializeBrowseFichier_SignatureCommand()
		{
			BrowseFichier_SignatureCommand = Command.Create(BrowseFichier_SignatureCommandAsync, this);
		}
		public ReactiveUI.ReactiveCommand<object, System.Reactive.Unit> RemoveAssignation_TicketsCommand { get; private set; }
		async void RemoveAssignation_TicketsCommandAsync(object sender)
		{
			// Awaiting a zero delay gives the async void handler an await. The removal itself runs
			// synchronously.
			await System.Threading.Tasks.Task.Delay(0);

			// The selected row and the removed list are passed together. SaveAsync later feeds
			// ListAssignation_Tickets_Supprimes to its listRemoved argument, so rows moved here
			// are deleted on save.
			ListAssignation_Tickets?.TryToRemove(Assignation_Tickets_Selectionne, ListAssignation_Tickets_Supprimes);
		}
		void InitializeRemoveAssignation_TicketsCommand()
		{
			RemoveAssignation_TicketsCommand = Command.Create(RemoveAssignation_TicketsCommandAsync, this);
		}
		public ReactiveUI.ReactiveCommand<object, System.Reactive.Unit> RemoveSalarie_Type_ContratCommand { get; private set; }
		async void RemoveSalarie_Type_ContratCommandAsync(object sender)
		{
			await System.Threading.Tasks.Task.Delay(0);

			// Removed contract rows go to ListSalarie_Type_Contrat_Supprimes, which SaveAsync
			// deletes through the contract data store.
			ListSalarie_Type_Contrat?.TryToRemove(Salarie_Type_Contrat_Selectionne, ListSalarie_Type_Contrat_Supprimes);
		}
		void InitializeRemoveSalarie_Type_ContratCommand()
		{
			RemoveSalarie_Type_ContratCommand = Command.Create(RemoveSalarie_Type_ContratCommandAsync, this);
		}
		public ReactiveUI.ReactiveCommand<object, System.Reactive.Unit> RemoveSalarie_SalaireCommand { get; private set; }
		async void RemoveSalarie_SalaireCommandAsync(object sender)
		{
			await System.Threading.Tasks.Task.Delay(0);

			// Removed salary rows go to ListSalarie_Salaire_Supprimes, which SaveAsync deletes
			// through the salary data store.
			ListSalarie_Salaire?.TryToRemove(Salarie_Salaire_Selectionne, ListSalarie_Salaire_Supprimes);
		}
		void InitializeRemoveSalarie_SalaireCommand()
		{
			RemoveSalarie_SalaireCommand = Command.Create(RemoveSalarie_SalaireCommandAsync, this);
		}

		public SalarieEditItemViewModel(Salarie item) : base(item, ResourceKeys.EditForm, ResourceKeys.EditCaption)
		{
			// Every wrapper and list is created here, before EndConstructor, so later
			// initialization steps and bindings can write through .Value without null checks.
			Matricule = new VerificationField<string>();
			Trigramme = new VerificationField<string>();
			Telephone_Pro = new VerificationField<string>();
			Email_Pro = new VerificationField<string>();
			Renmelia = new VerificationField<bool?>();
			Societe = new VerificationField<int?>();
			Base_RTT = new VerificationField<double?>();
			Base_AFJ = new VerificationField<double?>();
			Base_CP_N = new VerificationField<double?>();
			Base_CP_N_1 = new VerificationField<double?>();
			Salaire = new VerificationField<double?>();
			Prime_Anciennete = new VerificationField<double?>();
			Coefficient_Convention_Collective = new VerificationField<string>();
			Prime_Divers = new VerificationField<double?>();
			Interessement = new VerificationField<double?>();
			Abondement = new VerificationField<double?>();
			Base_Horaire = new VerificationField<double>();
			Solde_RTT_N_Dynamique = new VerificationField<double>();
			Solde_Conge_NmoinsUn_Dynamique = new VerificationField<double>();
			Solde_Conge_N_Dynamique = new VerificationField<double>();
			Solde_AFJ_N_Dynamique = new VerificationField<double>();
			Nb_Jrs_Travaille_N_1 = new VerificationField<double>();
			OffLundi = new VerificationField<bool>();
			OffMardi = new VerificationField<bool>();
			OffMercredi = new VerificationField<bool>();
			OffJeudi = new VerificationField<bool>();
			OffVendredi = new VerificationField<bool>();
			TeleTravail_Lundi_Matin = new VerificationField<bool>();
			TeleTravail_Lundi_AM = new VerificationField<bool>();
			TeleTravail_Mardi_Matin = new VerificationField<bool>();
			TeleTravail_Mardi_AM = new VerificationField<bool>();
			TeleTravail_Mercredi_Matin = new VerificationField<bool>();
			TeleTravail_Mercredi_AM = new VerificationField<bool>();
			TeleTravail_Jeudi_Matin = new VerificationField<bool>();
			TeleTravail_Jeudi_AM = new VerificationField<bool>();
			TeleTravail_Vendredi_Matin = new VerificationField<bool>();
			TeleTravail_Vendredi_AM = new VerificationField<bool>();
			Forfait_Jour = new VerificationField<bool>();
			Salaire_Conge = SecurityService.Current.GetSecurity(SecurityKeys.DirigerLesConges);
			EstDirigePar = new VerificationField<SelvoFen.Entities_Lists.Vue_Salarie_List>();
			Fonction = new VerificationField<SelvoFen.Entities_Lists.Vue_Fonction_List>();
			Service = new VerificationField<SelvoFen.Entities_Lists.Vue_Service_List>();
			Fichier_Signature = new VerificationField<FichierItemViewModel>();
			Situation_Maritale = new VerificationField<string>();
			Nb_Enfant = new VerificationField<double?>();
			Num_Securite_sociale = new VerificationField<string>();
			Niveau_Etude = new VerificationField<string>();
			Calendar_Id_Selected = new VerificationField<Tuple<string, string>>();
			Commentaire = new VerificationField<string>();
			Contact_Urgence = new VerificationField<string>();
			// The removed lists are created once here and are not replaced by the load steps. Rows
			// removed before a reload of the bound lists therefore stay queued for deletion.
			ListSalarie_Type_Contrat = new BindingList<Salarie_Type_ContratItemViewModel>();
			ListSalarie_Type_Contrat_Supprimes = new List<Salarie_Type_ContratItemViewModel>();
			ListAssignation_Tickets = new BindingList<Assignation_TicketItemViewModel>();
			ListAssignation_Tickets_Supprimes = new List<Assignation_TicketItemViewModel>();
			ListSalarie_Salaire = new BindingList<Salarie_SalaireItemViewModel>();
			ListSalarie_Salaire_Supprimes = new List<Salarie_SalaireItemViewModel>();
			Societe_Selected = new VerificationField<Tuple<int?, string>>();
			// Pairs a nullable key with a display label; keys are null, then 0 through 3. Choosing
			// the null-key entry stores null in Societe.
			List_Societes = new List<Tuple<int?, string>>
			{
				new Tuple<int?, string>(null, "NORVALE"),
				new Tuple<int?, string>(0, "RENMELIA"),
				new Tuple<int?, string>(1, "RENMELIA CADRE"),
				new Tuple<int?, string>(2, "TRIVEX"),
				new Tuple<int?, string>(3, "ORBALIS"),
			};

			EndConstructor();
		}
		protected override void InitializeMoreCommands()
		{
			// The base commands are created first; the four commands of this editor are added
			// after them.
			base.InitializeMoreCommands();

			InitializeRemoveSalarie_SalaireCommand();
			InitializeBrowseFichier_SignatureCommand();
			InitializeRemoveSalarie_Type_ContratCommand();
			InitializeRemoveAssignation_TicketsCommand();
		}

		public override async Task Initialize_0_LoadListsAsync()
		{
			await base.Initialize_0_LoadListsAsync();

			AddLoadListTask(async () =>
			{
				// Excludes the edited employee so no one can be picked as their own manager. For a
				// new record AssociatedItem is null, and the filter drops identifiant 0 instead.
				List_EstDirigePar = (await DataAccessService.Current.SalarieDataStore.GetViewItemsAsync(false)).Where(x => x.Identifiant != (AssociatedItem?.Identifiant ?? 0)).ToList();
			});
			AddLoadListTask(async () =>
			{
				List_Fonction = (await DataAccessService.Current.FonctionDataStore.GetViewItemsAsync(false)).ToList();
			});
			AddLoadListTask(async () =>
			{
				List_Service = (await DataAccessService.Current.ServiceDataStore.GetViewItemsAsync(false)).ToList();
			});
			AddLoadListTask(async () =>
			{
				// A null result from GetCalendars becomes an empty list, so the FirstOrDefault
				// lookup in Initialize_4 does not meet a null list.
				List_Calendars = (await DataAccessService.Current.UtilisateurDataStore.GetCalendars())?.ToList() ?? new();
			});
			AddLoadListTask(async () =>
			{
				var listSalarie_Tickets = await DataAccessService.Current.SalarieDataStore.GetAssignation_TicketsAsync(AssociatedItem);
				// The whole BindingList is replaced rather than filled, so the property change
				// reaches anything bound to ListAssignation_Tickets.
				ListAssignation_Tickets = new BindingList<Assignation_TicketItemViewModel>(listSalarie_Tickets.Select(x => new Assignation_TicketItemViewModel(x)).ToList());
			});
		}
		public override async Task Initialize_3_WhenAnyAsync(Salarie item)
		{
			await base.Initialize_3_WhenAnyAsync(item);

			// WhenAnyValue emits the current value on subscription, and Skip(1) drops that first
			// emission. Loading a record therefore keeps its stored Base_RTT, and only later
			// toggles reset it: true sets 0, false sets 3.
			this.WhenAnyValue(x => x.Forfait_Jour.Value).Skip(1).Subscribe(async x => 
			{ 
				if (x)
					Base_RTT.Value = 0;
				else
					Base_RTT.Value = 3;
			});

			// Picks the pair whose key equals Societe.Value. For Societe = 2 it finds (2, …). For
			// a key with no pair it finds null.
			Societe_Selected.Value = List_Societes.FirstOrDefault(r => r.Item1 == Societe.Value);
			// WhenAnyValue fires at once with the pair chosen above and writes its key back to
			// Societe. A Societe value with no matching pair therefore becomes null here. Later UI
			// selections follow the same path.
			this.WhenAnyValue(x => x.Societe_Selected.Value).Subscribe(async x =>
			{
				Societe.Value = x?.Item1;
			});
		}
		public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Salarie item)
		{
			await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);

			IsAllowedEdit = SecurityService.Current.GetSecurity(SelvoFen.Constants.SecurityKeys.EditionDesSalaries);
			// A null item falls back to identifiant 0 for the salary lookup.
			ListSalarie_Salaire = new BindingList<Salarie_SalaireItemViewModel>((await DataAccessService.Current.Salarie_SalaireDataStore.GetItemsOfSalarieAsync(item?.Identifiant ?? default(long))).Select(x => new Salarie_SalaireItemViewModel(x)).ToList());
			// Expects List_EstDirigePar to be filled by the load task already. With no manager on
			// the record, the connected user's employee id is used, so a new employee defaults to
			// being managed by the person creating it.
			EstDirigePar.Value = List_EstDirigePar.FirstOrDefault(x => x.Identifiant == (item?.EstDirigePar ?? ShellViewModel.Current.ConnectedUser?.Salarie));

			// Runs when the record names a manager that the loaded list lacks. The manager is
			// fetched on its own and appended, so the combo box can still show them. A record with
			// no manager never takes this path, even if the fallback user was not found.
			if ((EstDirigePar.Value == null) && (item?.EstDirigePar != null))
			{
				var itemToAdd = await DataAccessService.Current.SalarieDataStore.GetViewItemAsync(item?.EstDirigePar, false);
				if (itemToAdd != null)
				{
					List_EstDirigePar.Add(itemToAdd);
					EstDirigePar.Value = List_EstDirigePar.FirstOrDefault(x => x.Identifiant == item?.EstDirigePar);
				}
			}


			Fonction.Value = List_Fonction.FirstOrDefault(x => x.Identifiant == item?.Fonction);
			Service.Value = List_Service.FirstOrDefault(x => x.Identifiant == item?.Service);
			// The null coalescence adds nothing; the lookup simply matches the calendar id against
			// Item1 of each pair.
			Calendar_Id_Selected.Value = List_Calendars.FirstOrDefault(x => x.Item1 == (item?.Calendar_Id ?? null));

			// No stored signature gives a null field. Otherwise the file view is loaded and
			// wrapped, and a failed load also leaves the field null.
			var fichier = item?.Fichier_Signature == null ? null : await DataAccessService.Current.FichierDataStore.GetViewItemAsync(item?.Fichier_Signature.Value, false);
			Fichier_Signature.Value = fichier == null ? null : new FichierItemViewModel(fichier);

			// Uses AssociatedItem rather than the item parameter; both fall back to identifiant 0
			// when null.
			var listSalarie_Type_Contrats = await DataAccessService.Current.Salarie_Type_ContratDataStore.GetItemsOfSalarieAsync(AssociatedItem?.Identifiant ?? default(long));
			ListSalarie_Type_Contrat = new BindingList<Salarie_Type_ContratItemViewModel>(listSalarie_Type_Contrats.Select(x => new Salarie_Type_ContratItemViewModel(x)).ToList());
		}

		public override async Task Initialize_5_VerificationRules(Salarie item)
		{
			await base.Initialize_5_VerificationRules(item);

			// Matricule and Trigramme are required, non-whitespace strings capped at 45 and 4
			// characters.
			Matricule.ResetVerificationRule(x => Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 45));
			Trigramme.ResetVerificationRule(x => Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 4));
			// The phone and email fields accept an empty value; otherwise they apply the size cap,
			// and for email the mail-format check, as the chain combines them.
			Telephone_Pro.ResetVerificationRule(x => Verifications.String.MustBeEmpty(x).OrMaxSize(x, 20));
			Email_Pro.ResetVerificationRule(x => Verifications.String.MustBeEmpty(x).OrMaxSize(x, 60).AndIsMail(x));
			Num_Securite_sociale.ResetVerificationRule(x => Verifications.String.MaxSize(x, 15));
			// Base_Horaire must be set and lie in the closed range 0 to 100.
			Base_Horaire.ResetVerificationRule(x => Verifications.Double.NotEmpty(x).AndInferiorOrEqualDouble(x, 100).AndSuperiorOrEqualDouble(x, 0));

			// The calendar rule checks whether the selected calendar id is already used, passing
			// this employee's identifiant (0 when new) to the check.
			Calendar_Id_Selected.ResetVerificationRule(x => Verifications.String.Calendar_DejaUtilise(x?.Item1, AssociatedItem?.Identifiant ?? default(long)));
			// The upper bound is read from Forfait_Jour when the rule runs. With a day-based
			// package the only valid value is 0; otherwise it is 0 to 3, matching the values the
			// Forfait_Jour subscription assigns.
			Base_RTT.ResetVerificationRule(x => Verifications.Double.Between(x, 0, Forfait_Jour.Value ? 0 : 3));
			// The Base_RTT rule depends on Forfait_Jour, so Base_RTT is registered with
			// Forfait_Jour's associated tests.
			Forfait_Jour.AddTestAssocie(Base_RTT);
		}

		public override async Task<Tuple<bool, long>> SaveAsync()
		{
			Tuple<bool, long> retour;

			// SaveBaseAsync runs first; the lines below then set the employee-specific columns on
			// toAddOrUpdate.
			await SaveBaseAsync();

			// The employee row points at its person row through the same identifier.
			toAddOrUpdate.Personne = toAddOrUpdate.Identifiant;
			toAddOrUpdate.Calendar_Id = Calendar_Id_Selected?.Value?.Item1;

			// A positive identifiant is an already stored file and is linked directly. A null
			// signature gives -1 and is skipped, so a cleared field leaves the previous
			// Fichier_Signature on toAddOrUpdate untouched.
			if ((Fichier_Signature?.Value?.Identifiant ?? -1) > 0)
				toAddOrUpdate.Fichier_Signature = Fichier_Signature.Value.Identifiant;

			// Identifiant 0 marks a newly picked file. It is inserted first, and its new id is
			// linked only if that insert reports success; otherwise the column stays unchanged.
			if (Fichier_Signature.Value != null && Fichier_Signature.Value.Identifiant == 0)
			{
				var fichierSave = await DataAccessService.Current.FichierDataStore.AddEntityAsync(Fichier_Signature.Value.GetAssociatedItem());
				if (fichierSave.Item1)
					toAddOrUpdate.Fichier_Signature = fichierSave.Item2;
			}

			// IsEditing chooses between update and insert. Either way retour carries a success
			// flag and the row identifier used as the foreign key below.
			if (IsEditing)
			{
				retour = await DataAccessService.Current.SalarieDataStore.UpdateEntityAsync(toAddOrUpdate);
			}
			else
			{
				retour = await DataAccessService.Current.SalarieDataStore.AddEntityAsync(toAddOrUpdate);
			}

			// Si l'ajout de l'association 'normale' est un succès
			if (retour.Item1)
			{
				// New contract rows are saved only when a contract type is chosen, so blank rows
				// are dropped. Existing rows are updated, rows queued by the remove command are
				// deleted, and each row gets its Salarie key from retour.Item2.
				await SaveCollectionMappedNNWithIdentifier_ItemViewModel
				(
					listAdded: ListSalarie_Type_Contrat.Where(x => x.Identifiant == 0 && x.Type_Contrats != null).ToList(),
					listUpdated: ListSalarie_Type_Contrat.Where(x => x.Identifiant != 0).ToList(),
					listRemoved: ListSalarie_Type_Contrat_Supprimes,
					dataStore: DataAccessService.Current.Salarie_Type_ContratDataStore,
					setForeignKey: x => x.Salarie = retour.Item2
				);
				// Every new ticket assignation is inserted, with no extra filter, alongside the
				// same update and delete handling as the other collections.
				await SaveCollectionMappedNNWithIdentifier_ItemViewModel
				(
					listAdded: ListAssignation_Tickets.Where(x => x.Identifiant == 0).ToList(),
					listUpdated: ListAssignation_Tickets.Where(x => x.Identifiant != 0).ToList(),
					listRemoved: ListAssignation_Tickets_Supprimes,
					dataStore: DataAccessService.Current.Assignation_TicketDataStore,
					setForeignKey: x => x.Salarie = retour.Item2
				);
				// New salary rows need a Salaire value to be inserted, and rows without one are
				// skipped.
				await SaveCollectionMappedNNWithIdentifier_ItemViewModel
				(
					listAdded: ListSalarie_Salaire.Where(x => x.Identifiant == 0 && x.Salaire != null).ToList(),
					listUpdated: ListSalarie_Salaire.Where(x => x.Identifiant != 0).ToList(),
					listRemoved: ListSalarie_Salaire_Supprimes,
					dataStore: DataAccessService.Current.Salarie_SalaireDataStore,
					setForeignKey: x => x.Salarie = retour.Item2
				);

				// Runs only after the employee and all three collections have been saved, and
				// receives the saved identifier.
				await AfterSaveItemAsync(retour.Item2);

			}

			// On failure the collections and AfterSaveItemAsync are skipped, and the failed flag
			// from the data store is returned unchanged.
			return retour;
		}
	}
}
