/*
 * Backs the create and edit form for a company evaluation. It loads the companies, matches stored
 * ratings to picker entries and keeps a final mark and a conclusion text in step with the ratings.
 * Three rating selections copy their numbers into the rating fields. A change to any rating
 * recomputes Note_Finale as their average, and that mark then rewrites Conclusion.
 * Initialize_1_FKAsync looks the company up in List_Entreprise, so it expects the list load queued
 * in Initialize_0_LoadListsAsync to have finished. After an add, the company's state is moved to
 * match the final mark.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Strings;
using Newtonsoft.Json;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Telerik.Windows.Controls.TimeBar;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using NLog;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
	public class Entreprise_EvaluationEditItemViewModel : ObservableEditItemViewModel<Entreprise_Evaluation>
	{
		/// <summary>
		/// The base receives the key selector and the resource keys for the create and update
		/// titles.
		/// </summary>
		public Entreprise_EvaluationEditItemViewModel(Entreprise_Evaluation item = null, string identifierFromAnotherModule = null)
			: base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Entreprise_Evaluation_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Entreprise_Evaluation_Edit_Title_Update, null, identifierFromAnotherModule)
		{
			// Every field is created before EndConstructor, since the subscriptions, CalculNote
			// and the rules all read .Value directly.
			Identifiant = new();
			Entreprise = new();
			Date_Evaluation = new();
			Relation_Commerciale_Selected = new();
			Relation_Commerciale = new();
			QOS_Selected = new();
			QOS = new();
			Reactivite_Selected = new();
			Reactivite = new();
			Note_Finale = new();
			Conclusion = new();
			Objet = new();
			Action_Commentaire = new();
			Envoye = new();
			// The marks of the three ratings: the first entry (null) leaves a rating empty; the
			// verdicts on their average run up to "Très Fiable" above 4, so the marks go from 1 to 5.
			List_Notes = new List<Tuple<int?, string>>() { new Tuple<int?, string>(null, string.Empty) };
			// The list ends up with six entries: (null, ""), (1, "1") and so on up to (5, "5").
			for (int note = 1; note <= 5; note++)
				List_Notes.Add(new Tuple<int?, string>(note, note.ToString()));
			EndConstructor();
		}

		#region Properties

		/// <summary>
		/// Returns the follow-up records of this evaluation, read from the SUIVI_LAPS store.
		/// </summary>
		public override async Task<IEnumerable<Vue_SUIVI_LAPS_List>> GetSuivi_LapsListAsync(Entreprise_Evaluation item)
		{
			return await DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfEntreprise_EvaluationAsync(item);
		}

		[Reactive]
		public VerificationField<long> Identifiant { get; set; }

		[Reactive]
		public VerificationField<Vue_Entreprise_List> Entreprise { get; set; }

		[Reactive]
		public VerificationField<DateTime> Date_Evaluation { get; set; }
		
		[Reactive]
		public VerificationField<Tuple<int?, string>> Relation_Commerciale_Selected { get; set; }

		[Reactive]
		public VerificationField<int?> Relation_Commerciale { get; set; }

		[Reactive]
		public VerificationField<Tuple<int?, string>> QOS_Selected { get; set; }

		[Reactive]
		public VerificationField<int?> QOS { get; set; }

		[Reactive]
		public VerificationField<Tuple<int?, string>> Reactivite_Selected { get; set; }

		[Reactive]
		public VerificationField<int?> Reactivite { get; set; }

		[Reactive]
		public VerificationField<double?> Note_Finale { get; set; }

		[Reactive]
		public VerificationField<string> Conclusion { get; set; }

		[Reactive]
		public VerificationField<string> Objet { get; set; }

		[Reactive]
		public VerificationField<string> Action_Commentaire { get; set; }
		
		[Reactive]
		public VerificationField<bool> Envoye { get; set; }

		/// <summary>
		/// All three rating selectors share these entries. Initialize_1_FKAsync finds the entry for
		/// a stored rating by Item1.
		/// </summary>
		[Reactive]
		public List<Tuple<int?, string>> List_Notes { get; set; }

		[Reactive]
		public List<Vue_Entreprise_List> List_Entreprise { get; set; }

		[Reactive]
		public string MappedInformation_Amelioration_Continue { get; set; }

		#endregion

		#region Constructeur

		protected override void InitializeMoreCommands() { base.InitializeMoreCommands();
        }

		#endregion

		#region Methods

		/// <summary>
		/// Pour l'initialisation des listes
		/// </summary>
		/// <returns></returns>
		public override async Task Initialize_0_LoadListsAsync()
		{
			await base.Initialize_0_LoadListsAsync();

			// Queued rather than awaited here. List_Entreprise stays null until the task runs.
			AddLoadListTask(async () => List_Entreprise = (await DataAccessService.Current.EntrepriseDataStore.GetViewItemsAsync(false)).ToList());
        }

		/// <summary>
		/// Pour l'initialisation les objet avec les clés étrangères
		/// </summary>
		/// <returns></returns>
		public override async Task Initialize_1_FKAsync(Entreprise_Evaluation item)
        {
            await base.Initialize_1_FKAsync(item);

			// A null item or an unknown company leaves Entreprise null, which the rule set in
			// Initialize_5_VerificationRules then rejects.
			Entreprise.Value = List_Entreprise?.FirstOrDefault(x => x.Identifiant == item?.Entreprise);

			// A new evaluation (null item) is queried with identifier 0.
			var lst_Amelioration_Continue = await DataAccessService.Current.Amelioration_ContinueDataStore.GetItemsOfEvaluation_PrestataireAsync(item?.Identifiant ?? 0);

			if (lst_Amelioration_Continue.Any())
			{
				// Aggregate has no seed, so the first identifier appears bare and each later one
				// is prefixed. For example, ids 7 and 9 give "7 Amélioration Continue N°9". The
				// Any() check matters because a seedless Aggregate throws on an empty sequence.
				MappedInformation_Amelioration_Continue = lst_Amelioration_Continue.Select(ac => ac.Identifiant.ToString())?.Aggregate((concat, str) => concat + " Amélioration Continue N°" + str);
			}
			else
			{
				MappedInformation_Amelioration_Continue = string.Empty;
            }

			///Afin de mettre la bonne note par défaut
			Relation_Commerciale_Selected.Value = List_Notes.FirstOrDefault(r => r.Item1 == Relation_Commerciale.Value);
			QOS_Selected.Value          = List_Notes.FirstOrDefault(r => r.Item1 == QOS.Value);
			Reactivite_Selected.Value   = List_Notes.FirstOrDefault(r => r.Item1 == Reactivite.Value);
		}

		/// <summary>
		/// Pour que les vues se reglent automatiquement des événements dans les modèles de vues
		/// </summary>
		/// <returns></returns>
		public override async Task Initialize_3_WhenAnyAsync(Entreprise_Evaluation item)
        {
            await base.Initialize_3_WhenAnyAsync(item);

			// Skip(1) drops the value emitted on subscription, so loading an evaluation keeps its
			// saved Objet. Only a later change of company copies that company's free comment.
			this.WhenAnyValue(x => x.Entreprise.Value)
				.Skip(1)
				.Subscribe(async x => 
				{
					Objet.Value = x?.Commentaire_Libre;
				});

			this.WhenAnyValue(x => x.Note_Finale.Value)
				.Skip(1)
				.Subscribe(async x => 
				{
					// The thresholds are strict: 4.0 gives "Fiable" and 4.1 gives "Très Fiable". A
					// null mark, or any mark of 1 or less, gives "Ne jamais recontacter".
					Conclusion.Value = x switch
					{
						double n when n > 4 => "Très Fiable",
						double n when n > 3 => "Fiable",
						double n when n > 2 => "Moyennement Fiable",
						double n when n > 1 => "Pas Fiable",
						_ => "Ne jamais recontacter"
					};
				});

			// There is no Skip here, so the current selection is written back into the rating as
			// soon as the subscription starts. A null selection or the empty entry writes null.
			this.WhenAnyValue(x => x.Relation_Commerciale_Selected.Value)
				.Subscribe(async x => 
				{
					Relation_Commerciale.Value = x?.Item1;
				});

			this.WhenAnyValue(x => x.QOS_Selected.Value)
				.Subscribe(async x => 
				{
					QOS.Value = x?.Item1;
				});

			this.WhenAnyValue(x => x.Reactivite_Selected.Value)
				.Subscribe(async x => 
				{
					Reactivite.Value = x?.Item1;
				});

			// Skip(1) ignores the first combined emission. A change to any single rating after
			// that recomputes the mark.
			this.WhenAnyValue(x => x.Relation_Commerciale.Value, x => x.QOS.Value, x => x.Reactivite.Value)
				.Skip(1)
				.Subscribe(async x =>
				{
					CalculNote();
				});
		}

		/// <summary>
		/// Pour initialiser les règles de vérifications des valeurs des objets, manuellement, ou à l'initialisation de l'objet en cas de chargement automatique des listes
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public override async Task Initialize_5_VerificationRules(Entreprise_Evaluation item)
		{
			await Task.Delay(0);

			// These are the only two rules: the date must not be empty and a company must be
			// chosen. The ratings may stay empty.
			Date_Evaluation.ResetVerificationRule(x => DateTimePicker.NotEmpty(x));
			Entreprise.ResetVerificationRule(x => Verifications.Object.NotNull(x));
		}
		
		//Permet de sauvegarder les changements...
		public override async Task<Tuple<bool, long>> SaveAsync()
		{
			// IsEditing chooses between update and insert. Both calls return the store's result
			// for toAddOrUpdate unchanged.
			if (IsEditing)
			{
				return await DataAccessService.Current.Entreprise_EvaluationDataStore.UpdateEntityAsync(toAddOrUpdate);
			}
			else
			{
				return await DataAccessService.Current.Entreprise_EvaluationDataStore.AddEntityAsync(toAddOrUpdate);
			}
		}

		/// <summary>
		/// Pour effectuer des actions supplémentaires à la fin d'un processus de sauvegarde
		/// </summary>
		/// <param name="identifier">l'identifiant du dernier nouvel item enregistré</param>
		/// <param name="isAfterAdd">Si c'est juste après un ajout</param>
		/// <returns></returns>
		public override async Task ActionsToDoInBackgroundAfterSaveAsync(long identifier, bool isAfterAdd)
		{
			await Task.Delay(0);

			// The company's state is changed only after a new evaluation is added, never after an
			// edit.
			if (isAfterAdd)
			{
				var lst_Etat_Entreprise = await DataAccessService.Current.Etat_EntrepriseDataStore.GetViewItemsAsync(false);

				// These bounds are inclusive and differ from the conclusion's bounds. For example,
				// 3.0 sets the state "Fiable" while its conclusion reads "Moyennement Fiable". A
				// null mark maps to "Ne pas référencer".
				var etat_Entreprise = Note_Finale.Value switch
				{
					double n when n >= 3 => lst_Etat_Entreprise?.FirstOrDefault(e => e.Libelle == "Fiable"),
					double n when n >= 2 => lst_Etat_Entreprise?.FirstOrDefault(e => e.Libelle == "Contrôle renforcé"),
					_ => lst_Etat_Entreprise?.FirstOrDefault(e => e.Libelle == "Ne pas référencer")
				};

				// The company is written back only when its state actually changes, which avoids a
				// needless update.
				if (Entreprise.Value.Etat_Entreprise != etat_Entreprise.Identifiant)
				{
					Entreprise.Value.Etat_Entreprise = etat_Entreprise.Identifiant;
					await DataAccessService.Current.EntrepriseDataStore.UpdateEntityAsync(Entreprise.Value);
				}
			}
		}

		public void CalculNote()
		{
			// Adding int? values gives null as soon as one rating is empty.
			double? calcul = (Relation_Commerciale.Value + QOS.Value + Reactivite.Value) ?? null;

			// An incomplete set of ratings therefore yields 0. Full ratings are averaged with
			// double division and rounded to one decimal. For example, 4 + 4 + 5 = 13, and 13 / 3
			// = 4.33, which becomes 4.3.
			Note_Finale.Value = Math.Round(calcul.GetValueOrDefault() / 3, 1);
		}

		#endregion
	}
}
