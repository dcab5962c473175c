using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using System.Windows.Media;
using System.Reactive.Concurrency;
using SelvoFen.Strings.Enums;

namespace SelvoFen.App.Rise.Mvvm.ViewModels
{
	/// <summary>
	/// Base for chart screens. Subclasses must override LoadDataCharts, because the base version
	/// always throws; Initialize awaits it before clearing IsLoading.
	/// </summary>
	public class ObservableChartViewModel : ObservableViewModel
	{
		/// <summary>
		/// Le temps de répétition pour le refrech du graph.
		/// /!\ J'ai choisi une valeur d'actualisation tous les dixièmes de seconde pour éviter les embrouille avec des millisecondes. 
		/// Mais est plausible d'aller travailler dans les millisecondes pour avoir une rafraichissement plus précis pour un temps si court
		/// que ca. il n'y a a pas 10 000 méthodes pour ça...
		/// le IsInRefresh serait à enlever, y a moyen de rendre asynchrone pour la méthode longue.
		/// Cela dit la perte de fluidité est très minime et ne devrait pas être perceptible.
		/// </summary>
		private const double INTERVALTIME_IN_MS = 100;
		private readonly string IS_IN_REFRESH_KEY = "IS_IN_REFRESH";

		public volatile bool IsInRefresh;
		
		/// <summary>
		/// Le titre du graph.
		/// </summary>
		[Reactive] public string Title { get; set; }

		/// <summary>
		/// Le sous titre du graph.
		/// </summary>
		[Reactive] public string Subtitle { get; set; }

		/// <summary>
		/// Le pinceau du spiner pour le refresh, en fonction du theme clair ou sombre.
		/// </summary>
		[Reactive] public Brush RefreshSpinerBrush { get; set; }

		/// <summary>
		/// Le pinceau du bouton de manière statique pour forcer la modification de la couleur du spiner.
		/// </summary>
		[Reactive] public Brush RefreshButtonBrush { get; set; }

		/// <summary>
		/// Le pinceau de l'arrière plan.
		/// </summary>
		[Reactive] public Brush BackgroundBrush { get; set; }

		/// <summary>
		/// Le temps pour actualisé le graph en milli seconde.
		/// /!\ Si le time est de 0 alors il n'y aura pas d'actualisation.
		/// </summary>
		[Reactive] public double TimeInMsToRefresh { get; set; }

		/// <summary>
		/// Détermine si on peut voir le refresh.
		/// </summary>
		[Reactive] public bool ShowRefresher { get; set; }

		/// <summary>
		/// Donne sous forme de texte le temps déterminer par <see cref="TimeInMsToRefresh"/>.
		/// </summary>
		[ObservableAsProperty] public string TimeInMsToRefreshInformation { get; }

		/// <summary>
		/// Le temps actuel avant le refresh.
		/// </summary>
		[Reactive] public double ActualTime { get; set; }

		/// <summary>
		/// Commande permettant de rafraichir le graph.
		/// </summary>
		public ReactiveCommand<object, Unit> RefreshCommand { get; private set; }

		/// <summary>
		/// A chart of the page currentPageToRefresh, reloaded every timeInMsToRefresh ms while that
		/// page is the one shown (0: never reloaded, no refresher shown). The count runs in steps
		/// of INTERVALTIME_IN_MS; ActualTime is the time gone since the last reload.
		/// </summary>
		public ObservableChartViewModel(int timeInMsToRefresh, ObservablePageViewModel currentPageToRefresh)
		{
			TimeInMsToRefresh = timeInMsToRefresh;
			ShowRefresher = timeInMsToRefresh > 0;
			ActualTime = 0;

			this.WhenAnyValue(x => x.TimeInMsToRefresh)
				.Select(calculateTimeToShow)
				.ToPropertyEx(this, x => x.TimeInMsToRefreshInformation);

			if (timeInMsToRefresh > 0)
			{
				AddToWhenAnys(Observable.Interval(TimeSpan.FromMilliseconds(INTERVALTIME_IN_MS))
					.Subscribe(_ => CountBeforeRefresh(currentPageToRefresh)));
			}
		}

		/// <summary>
		/// One step of the count; at TimeInMsToRefresh the chart is reloaded, unless a reload is
		/// still running or another page is shown.
		/// </summary>
		private void CountBeforeRefresh(ObservablePageViewModel currentPageToRefresh)
		{
			if (IsInRefresh || IsLoading)
				return;
			if (currentPageToRefresh != null && ShellViewModel.Current?.CurrentPageViewModel != currentPageToRefresh)
				return;

			ActualTime += INTERVALTIME_IN_MS;
			if (ActualTime >= TimeInMsToRefresh)
			{
				IsInRefresh = true;
				ActualTime = 0;
				RefreshAsync(null);
			}
		}

		/// <summary>
		/// Méthode de vérification et de rafraichissement du graph.
		/// </summary>
		/// <param name="sender"></param>
		private async void RefreshAsync(object sender)
		{
			// RefreshAsync is async void, so no caller can observe its task; without this catch, a
			// failing reload would raise its exception on the synchronization context.
			try
			{
				// The reload is awaited here rather than fired off, so its exceptions land in the
				// catch below.
				await DispatcherService.Current.RunOnUIAsync(UpdateDataCharts);
			}
			catch (Exception e)
			{
			}
			finally
			{
				IsInRefresh = false;
			}
		}

		/// <summary>
		/// Initialisation de <see cref="RefreshCommand"/>.
		/// </summary>
		private void InitializeRefreshCommand()
		{
			this.RefreshCommand = Command.Create(RefreshAsync, this);
		}

		/// <summary>
		/// Initialiser les autres méthodes.
		/// </summary>
		protected override void InitializeMoreCommands()
		{
			// RefreshCommand stays null until this hook runs.
			this.InitializeRefreshCommand();
		}
		
		/// <summary>
		/// Méthode de calcul transposition du temps en milliseconde pour le format textuel.
		/// </summary>
		/// <remarks>
		/// Le but est de retirer les données inutiles lorsque les valeurs sont de zéro.
		/// </remarks>
		/// <param name="ms">Le temps en milliseconde.</param>
		/// <returns>le temps en texte modulable.</returns>
		private string calculateTimeToShow(double ms)
		{
			// Days are dropped: t.Hours is 0 to 23, so 90 000 000 ms (one day and one hour) gives
			// "01h 00m 00s".
			var t = TimeSpan.FromMilliseconds(ms);

			string answer = string.Format("{0:D2}h {1:D2}m {2:D2}s {3:D3}ms", t.Hours, t.Minutes, t.Seconds, t.Milliseconds);
			// A unit is stripped only while every larger unit is zero. 100 ms gives "100ms", 5 000
			// ms gives "05s", and 3 605 000 ms keeps the inner zero as "01h 00m 05s".
			if (answer.Contains("00h "))
			{
				answer = answer.Replace("00h ", string.Empty);
				if (answer.Contains("00m "))
				{
					answer = answer.Replace("00m ", string.Empty);
					if (answer.Contains("00s "))
					{
						answer = answer.Replace("00s ", string.Empty);
					}
				}
			}
			// The leading space means milliseconds are dropped only when another unit precedes
			// them, so 0 ms shows as "000ms" rather than an empty string.
			if (answer.Contains(" 000ms"))
			{
				answer = answer.Replace(" 000ms", string.Empty);
			}
			return answer;
		}

		/// <summary>
		/// Initialiser la classe.
		/// </summary>
		/// <returns>la tache qui sera executée.</returns>
		protected override async Task Initialize()
		{
			await this.LoadDataCharts();

			// If LoadDataCharts throws, this line is never reached and IsLoading keeps its
			// previous value.
			this.IsLoading = false;
		}

		/// <summary>
		/// La méthode qui charge les données du graphique.
		/// </summary>
		public virtual async Task LoadDataCharts()
		{
			// Overrides must not call the base method. Because the method is async, the exception
			// below faults the returned task and is rethrown to whoever awaits it.
			await Task.Delay(0);

			//à overrider pour bien donner les propriétés ainsi que le rafraichissement.
			throw new NotImplementedException();
		}

		/// <summary>
		/// Méthode de rechargement des données du graph.
		/// </summary>
		/// <remarks>
		/// Dans certains cas on a besoin de recharger pour ajouter des nouvelles données.
		/// On utilise une méthode différente du rafraichissement pour juste refaire une vérifications des valeurs dynamiques des propriétés pour permettre d'actualiser les données en fonction d'un changement d'état d'une propriété.
		/// Exemple, Jour en cours et Phase précédente.
		/// </remarks>
		/// <returns>la tache qui sera executée.</returns>
		public virtual async Task UpdateDataCharts()
		{
			// By default, an update is a full reload. Override it to re-read only the properties
			// that depend on state.
			await this.LoadDataCharts();
		}
	}
}
