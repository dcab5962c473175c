/*
 * View model for editing one Option_Dollar record. Each editable value is wrapped in a
 * VerificationField, and the EUR amounts are derived from the USD amounts divided by
 * Cours_Bonifie. The schedule counts, exposures and totals are recomputed from the Point_De_Termes
 * rows whenever that list changes. The numbered Initialize overrides each do one job: wire
 * reactive recalculation, load the rows, and set validation rules. SaveAsync writes the record
 * first and saves the rows only if that write succeeds.
 */
#pragma warning disable 1591

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Reactive;
	using System.Reactive.Linq;
	using System.Threading.Tasks;
	using System.Windows.Controls;
	using SelvoFen.App.Rise.Mvvm.Commands;
	using SelvoFen.App.Rise.Mvvm.Extensions;
	using SelvoFen.App.Services;
	using SelvoFen.Constants;
	using SelvoFen.Entities;
	using SelvoFen.Entities_Lists;
	using SelvoFen.Extensions;
	using SelvoFen.Strings;
	using ReactiveUI;
	using ReactiveUI.Fody.Helpers;
	using static SelvoFen.App.Rise.Mvvm.Verifications;

	public class Option_DollarEditItemViewModel : Base.ObservableEditItemViewModel<Option_Dollar>
	{
		public Option_DollarEditItemViewModel(Option_Dollar item = null, string identifierFromAnotherModule = null)
			: base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Option_Dollar_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Option_Dollar_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
		{
			// Every VerificationField is created here, before EndConstructor is called, so later
			// code that reads Value or resets rules never finds a null field.
			Identifiant = new();
			Date_Souscription = new();
			Date_Fin = new();
			Libelle = new();
			Montant_EU = new();
			Montant_USD = new();
			Montant_EU_MAX = new();
			Montant_USD_MAX = new();
			Cours_Bonifie = new();
			Barriere_KO = new();
			Barriere_ACTIVANTE = new();
			Vente_Dollar = new();
			EndConstructor();
		}

		private VerificationField<long> _Identifiant;
		public override async Task<IEnumerable<SelvoFen.Entities_Lists.Vue_CHAT_List>> GetChatListAsync(Option_Dollar item)
		{
			return await DataAccessService.Current.CHATDataStore.GetChatsOfOption_DollarAsync(item);
		}
		
		public override bool SetForeignKeyChat(SelvoFen.Entities.CHAT chat, long identifier)
		{
			// A null chat is skipped, but the method still returns true.
			if (chat != null)
			{	chat.Option_Dollar = identifier;
			}
			return true;
		}
		
		public override async Task<IEnumerable<SelvoFen.Entities_Lists.Vue_FILE_LAPS_List>> GetFile_LapsListAsync(Option_Dollar item)
		{
			return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfOption_DollarAsync(item);
		}
		
		public override void SetForeignKeyFile_Laps(SelvoFen.Entities.FILE_LAPS chat, long identifier)
		{
			// Writes the identifier into the record's Option_Dollar foreign key without checking
			// the argument for null.
			chat.Option_Dollar = identifier;	}
		
		
		[Reactive] public VerificationField<long> Identifiant {get => _Identifiant;set => this.RaiseAndSetIfChanged(ref _Identifiant, value);}

		private VerificationField<DateTime?> _Date_Souscription;
		[Reactive] public VerificationField<DateTime?> Date_Souscription {get => _Date_Souscription;set => this.RaiseAndSetIfChanged(ref _Date_Souscription, value);}

		private VerificationField<DateTime?> _Date_Fin;
		[Reactive] public VerificationField<DateTime?> Date_Fin {get => _Date_Fin;set => this.RaiseAndSetIfChanged(ref _Date_Fin, value);}

		private VerificationField<string> _Libelle;
		[Reactive] public VerificationField<string> Libelle {get => _Libelle;set => this.RaiseAndSetIfChanged(ref _Libelle, value);}

		private VerificationField<double?> _Montant_EU;
		[Reactive] public VerificationField<double?> Montant_EU {get => _Montant_EU;set => this.RaiseAndSetIfChanged(ref _Montant_EU, value);}

		private VerificationField<double?> _Montant_USD;
		[Reactive] public VerificationField<double?> Montant_USD {get => _Montant_USD;set => this.RaiseAndSetIfChanged(ref _Montant_USD, value);}

		private VerificationField<double?> _Montant_EU_MAX;
		[Reactive] public VerificationField<double?> Montant_EU_MAX {get => _Montant_EU_MAX;set => this.RaiseAndSetIfChanged(ref _Montant_EU_MAX, value);}

		private VerificationField<double?> _Montant_USD_MAX;
		[Reactive] public VerificationField<double?> Montant_USD_MAX {get => _Montant_USD_MAX;set => this.RaiseAndSetIfChanged(ref _Montant_USD_MAX, value);}

		private VerificationField<double?> _Cours_Bonifie;
		[Reactive] public VerificationField<double?> Cours_Bonifie {get => _Cours_Bonifie;set => this.RaiseAndSetIfChanged(ref _Cours_Bonifie, value);}

		private VerificationField<double?> _Barriere_KO;
		[Reactive] public VerificationField<double?> Barriere_KO {get => _Barriere_KO;set => this.RaiseAndSetIfChanged(ref _Barriere_KO, value);}

		private VerificationField<double?> _Barriere_ACTIVANTE;
		[Reactive] public VerificationField<double?> Barriere_ACTIVANTE {get => _Barriere_ACTIVANTE;set => this.RaiseAndSetIfChanged(ref _Barriere_ACTIVANTE, value);}

		/// <summary>
		/// The four exposure values are computed only by RecalculExpositions.
		/// </summary>
		[Reactive] public double? Exposition_Max {get; set;}
		
		[Reactive] public double? Exposition_Max_Restante {get; set;}
		
		[Reactive] public double? Exposition_Max_EUR {get; set;}
		
		[Reactive] public double? Exposition_Max_Restante_EUR {get; set;}
		
		/// <summary>
		/// These three totals are computed only by RecalculTotaux.
		/// </summary>
		[Reactive] public double? Total_Achat_USD {get; set;}
		
		[Reactive] public double? Total_Achat_EUR {get; set;}
		
		[Reactive] public double? Total_Gain_Change {get; set;}
		
		/// <summary>
		/// Both counts are set by RecalculEcheances from the Point_De_Termes rows.
		/// </summary>
		[Reactive] public double? Nb_Echeances_Total {get; set;}
		
		[Reactive] public double? Nb_Echeances_Restantes {get; set;}
		
		private VerificationField<bool> _Vente_Dollar;
		[Reactive] public VerificationField<bool> Vente_Dollar {get => _Vente_Dollar;set => this.RaiseAndSetIfChanged(ref _Vente_Dollar, value);}

		[Reactive] public BindingList<Point_De_TermeItemViewModel> Point_De_Termes {get; set;} = new BindingList<Point_De_TermeItemViewModel>();
		[Reactive] public Point_De_TermeItemViewModel Point_De_Termes_Selected {get; set;}
		/// <summary>
		/// Rows taken out of Point_De_Termes end up here, so SaveAsync can pass those with a
		/// nonzero Identifiant to the save helper.
		/// </summary>
		[Reactive] public List<Point_De_TermeItemViewModel> Point_De_Termes_Removed {get; set;} = new List<Point_De_TermeItemViewModel>();

		public ReactiveCommand<object, Unit> RemovePoint_De_TermeCommand { get; private set; }
		
		private async void RemovePoint_De_TermeCommandAsync(object sender)
		{
			await Task.Delay(0);
			// Without a selected row the command does nothing.
			if (Point_De_Termes_Selected != null)
			{
				Point_De_Termes?.TryToRemove(Point_De_Termes_Selected, Point_De_Termes_Removed);
			}
		}
	
		private void InitializeRemovePoint_De_TermeCommandCommand()
		{
			RemovePoint_De_TermeCommand = Command.Create<object>(RemovePoint_De_TermeCommandAsync, this);
		}
		
		public override async Task Initialize_0_LoadListsAsync()
		{
			await base.Initialize_0_LoadListsAsync();
		}

		protected override void InitializeMoreCommands()
		{
			InitializeRemovePoint_De_TermeCommandCommand();
		}
		
		public override async Task Initialize_3_WhenAnyAsync(Option_Dollar item)
		{
			await base.Initialize_3_WhenAnyAsync(item);
			await Task.Delay(0);

			// Skip(1) drops the value WhenAnyValue emits on subscription, so only later edits
			// rewrite Montant_EU. For example, Montant_USD 1000 and Cours_Bonifie 1.25 give 800. A
			// null operand gives null.
			this.WhenAnyValue(y => y.Montant_USD.Value, y => y.Cours_Bonifie.Value).Skip(1).Subscribe(async y =>
			{
				Montant_EU.Value = Montant_USD.Value / Cours_Bonifie.Value;
			});
			
			this.WhenAnyValue(y => y.Montant_USD_MAX.Value, y => y.Cours_Bonifie.Value).Skip(1).Subscribe(async y =>
			{
				Montant_EU_MAX.Value = Montant_USD_MAX.Value / Cours_Bonifie.Value;
			});

			// Exposures are recomputed here only when Montant_USD_MAX changes; list changes
			// trigger them through RecalculEcheances.
			this.WhenAnyValue(y => y.Montant_USD_MAX.Value).Skip(1).Subscribe(async y =>
			{
				await RecalculExpositions();
			});

		}
		
		public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Option_Dollar item)
		{
			await Task.Delay(0);
			// A null item queries identifier 0, and a null result from the data store becomes an
			// empty list. Either way, Point_De_Termes is never null afterwards.
			Point_De_Termes = (await DataAccessService.Current.Point_De_TermeDataStore.GetItemsOfOptionAsync(item?.Identifiant ?? 0))?.Select(x => new Point_De_TermeItemViewModel(x))?.AsBindingList() ?? new BindingList<Point_De_TermeItemViewModel>();
			// The handler is attached to the newly built list, so every later add, remove or reset
			// recomputes the counts (with exposures) and then the totals.
			Point_De_Termes.ListChanged += async (s, e) => { await RecalculEcheances(); await RecalculTotaux(); };
			
			// ListChanged only fires on later changes, so the first values are computed here.
			await RecalculEcheances();
			await RecalculTotaux();
		}

		public override async Task Initialize_5_VerificationRules(Option_Dollar item)
		{
			await Task.Delay(0);
			Date_Souscription.ResetVerificationRule(x => Verifications.DateTimePicker.NotEmpty(x));
			Date_Fin.ResetVerificationRule(x => Verifications.DateTimePicker.NotEmpty(x));
			Libelle.ResetVerificationRule(x => Verifications.String.NotEmptyOrWhitespace(x));
			// Only Montant_USD and Cours_Bonifie must be positive; the other amounts and barriers
			// have no rule.
			Montant_USD.ResetVerificationRule(x => Verifications.Double.Positive(x));
			Cours_Bonifie.ResetVerificationRule(x => Verifications.Double.Positive(x));
			
		}

		public override async Task<Tuple<bool, long>> SaveAsync()
		{
			Tuple<bool, long> retour;
			// IsEditing chooses between updating the existing record and adding a new one.
			if (IsEditing)
			{
				retour = await DataAccessService.Current.Option_DollarDataStore.UpdateEntityAsync(toAddOrUpdate);
			}
			else
			{
				retour = await DataAccessService.Current.Option_DollarDataStore.AddEntityAsync(toAddOrUpdate);
			}

			// Rows are saved only after the record write succeeds, because they need its
			// identifier in retour.Item2.
			if (retour.Item1)
			{
				// Rows with Identifiant 0 are passed as new and the others as existing. Removed
				// rows are passed only if they have a nonzero Identifiant. The lambda stamps
				// retour.Item2 into each row's Option_Dollar key.
				await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Point_De_TermeItemViewModel, SelvoFen.Entities.Point_De_Terme, SelvoFen.Entities_Lists.Vue_Point_De_Terme_List>(Point_De_Termes.Where(x=>x.Identifiant == 0), Point_De_Termes.Where(x=>x.Identifiant != 0), Point_De_Termes_Removed.Where(x=>x.Identifiant != 0), DataAccessService.Current.Point_De_TermeDataStore, x => x.Option_Dollar = retour.Item2);
			}
			
			return retour;
		}

		private async Task RecalculExpositions()
		{
			// Montant_USD_MAX is used when set, otherwise Montant_USD. For example, 12 rows with
			// Montant_USD_MAX null and Montant_USD 1000 give 12000. With Vente_Dollar true this
			// becomes -12000. Any null operand gives null.
			var montant = Nb_Echeances_Total * (Montant_USD_MAX.Value ?? Montant_USD.Value);
			var facteur = Vente_Dollar.Value ? -1 : 1;
			Exposition_Max = montant * facteur;
			
			montant = Nb_Echeances_Restantes * (Montant_USD_MAX.Value ?? Montant_USD.Value);
			facteur = Vente_Dollar.Value ? -1 : 1;
			Exposition_Max_Restante = montant * facteur;
			
			montant = Nb_Echeances_Total * (Montant_EU_MAX.Value ?? Montant_EU.Value);
			facteur = Vente_Dollar.Value ? -1 : 1;
			Exposition_Max_EUR = montant * facteur;
			
			montant = Nb_Echeances_Restantes * (Montant_EU_MAX.Value ?? Montant_EU.Value);
			facteur = Vente_Dollar.Value ? -1 : 1;
			Exposition_Max_Restante_EUR = montant * facteur;

		}
	
		private async Task RecalculEcheances()
		{
			Nb_Echeances_Total = Point_De_Termes.Count();
			// Rows with a null Decision count as remaining.
			Nb_Echeances_Restantes = Point_De_Termes.Where(pt => pt.Decision == null).Count();

			await RecalculExpositions();
		}
	
		private async Task RecalculTotaux()
		{
			// Only rows with Decision 1 are summed, and Barriere_ACTIVANTE falls back to 100 when
			// null. For a sale, a row at or below the barrier adds Montant_USD_MAX; for a
			// purchase, a row at or above it does. Other rows add Montant_USD. For example, a
			// purchase with barrier 1.10, rows at 1.15 and 1.05, MAX 2000 and USD 1000 gives 3000.
			Total_Achat_USD = Vente_Dollar.Value ? Point_De_Termes.Where(pdt=>pdt.Decision == 1)?.Sum(pdt=>((pdt.Cours_Echeance <= (Barriere_ACTIVANTE.Value ?? 100)) ? Montant_USD_MAX.Value : Montant_USD.Value)) : Point_De_Termes.Where(pdt=>pdt.Decision == 1)?.Sum(pdt=>((pdt.Cours_Echeance >= (Barriere_ACTIVANTE.Value ?? 100)) ? Montant_USD_MAX.Value : Montant_USD.Value));
			// This applies the same barrier test as Total_Achat_USD, but divides by Cours_Bonifie
			// when the test passes and by the row's Cours_Echeance otherwise. In the example
			// above, with Cours_Bonifie 1.25, the total is 2000/1.25 + 1000/1.05, about 2552.38.
			Total_Achat_EUR = Vente_Dollar.Value ? Point_De_Termes.Where(pdt=>pdt.Decision == 1)?.Sum(pdt=>((pdt.Cours_Echeance <= (Barriere_ACTIVANTE.Value ?? 100)) ? Montant_USD_MAX.Value : Montant_USD.Value) / ((pdt.Cours_Echeance <= (Barriere_ACTIVANTE.Value ?? 100)) ? Cours_Bonifie.Value : pdt.Cours_Echeance)) : Point_De_Termes.Where(pdt=>pdt.Decision == 1)?.Sum(pdt=>((pdt.Cours_Echeance >= (Barriere_ACTIVANTE.Value ?? 100)) ? Montant_USD_MAX.Value : Montant_USD.Value) / ((pdt.Cours_Echeance >= (Barriere_ACTIVANTE.Value ?? 100)) ? Cours_Bonifie.Value : pdt.Cours_Echeance));
			// For rows with Decision 2, each term is Montant_USD at Cours_Echeance minus
			// Montant_USD at Cours_Bonifie, and the sum is negated for a sale. For example,
			// 1000/1.20 − 1000/1.25 gives about 33.33.
			Total_Gain_Change = Vente_Dollar.Value 
				? Point_De_Termes.Where(pt=>pt.Decision == 2)?.Sum(pdt=> (Montant_USD.Value / pdt.Cours_Echeance) - (Montant_USD.Value/Cours_Bonifie.Value))	* -1
				: Point_De_Termes.Where(pt=>pt.Decision == 2)?.Sum(pdt=> (Montant_USD.Value / pdt.Cours_Echeance) - (Montant_USD.Value/Cours_Bonifie.Value));
		}
	
	}
}
#pragma warning restore 1591
