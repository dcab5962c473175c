/*
 * Builds a set of quotation entries for a home view and lets the user step through them. Loading
 * reads today's messages and one random citation from the data stores, copies each into a
 * Citation_contenu, and appends them to ListToShow, with the messages first and the citation last.
 * NextCommand and PreviousCommand move SelectedCitation forward or backward through that list and
 * wrap around at either end. ShowArrows is true only when there is more than one entry to step
 * through.
 */
using SelvoFen.Entities_Lists;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.Commands;
using System.Threading.Tasks;
using System.Linq;
using System.Collections.Generic;
using ReactiveUI;
using System.Reactive;
using System.Reactive.Linq;
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Controls.Home
{
	public class HomeCitationViewModel : ObservableViewModel
	{
		public HomeCitationViewModel()
			: base(null)
		{
			// Created up front because LoadCitationsAsync only appends to this list and never
			// assigns a new one.
			ListToShow = new List<Citation_contenu>();
			EndConstructor();
		}

		public class Citation_contenu
		{
			[Reactive] public string Titre { get; set; }
			[Reactive] public string Texte { get; set; }
			[Reactive] public string Auteur { get; set; }
		}

		#region Properties
		/**********************************************************************************************************************************/
		[Reactive] public List<Citation_contenu> ListToShow { get; set; } = null;
		[Reactive] public Citation_contenu SelectedCitation { get; set; } = null;
		[Reactive] public bool ShowArrows { get; set; } = false;
		[Reactive] public int index { get; set; } = 0;
		#endregion

		#region Commands
		/**********************************************************************************************************************************/
			#region NextCommand
			/**********************************************************************************************************************************/
			public ReactiveCommand<object, Unit> NextCommand { get; private set; }
			private async void NextCommandAsync(object sender)
			{
				// LastIndexOf finds the current entry by reference, since Citation_contenu does
				// not override Equals; with nothing selected it returns -1, so the first entry is
				// chosen.
				int index = ListToShow.LastIndexOf(SelectedCitation) + 1;
				// Example: with three entries and the third selected, 2 + 1 = 3 reaches Count, so
				// selection wraps to the first entry.
				if (index >= ListToShow.Count())
				{ index = 0; }
				SelectedCitation = ListToShow.ElementAt(index);
			}
			private void InitializeNextCommandAsync()
			{
				NextCommand = Command.Create<object>(NextCommandAsync, this);
			}
			#endregion
			#region PreviousCommand
			/**********************************************************************************************************************************/
			public ReactiveCommand<object, Unit> PreviousCommand { get; private set; }
			private async void PreviousCommandAsync(object sender)
			{
				// With the first entry or nothing selected, the index drops below zero and
				// selection wraps to the last entry.
				int index = ListToShow.LastIndexOf(SelectedCitation) - 1;
				if (index < 0)
				{ index = ListToShow.Count()-1; }
				SelectedCitation = ListToShow.ElementAt(index);
			}
			private void InitializePreviousCommandAsync()
			{
				PreviousCommand = Command.Create<object>(PreviousCommandAsync, this);
			}
			#endregion
		#endregion

		public async override Task SomeStuffToDoBeforeEndLoaded()
		{
			await LoadCitationsAsync();
		}

		protected override void InitializeMoreCommands()
		{
			InitializeNextCommandAsync();
			InitializePreviousCommandAsync();
		}

		private async Task LoadCitationsAsync()
		{
				Vue_Citation_List citation = await DataAccessService.Current.CitationDataStore.GetRandomItemAsync();
				IEnumerable<Vue_Message_Accueil_List> messageList = await DataAccessService.Current.Message_AccueilDataStore.GetItemsToShowTodayAsync();

				if (messageList.Any())
				{
					foreach (var item in messageList)
					{
						Citation_contenu continu = new Citation_contenu();
						continu.Titre = item.Titre;
						continu.Texte = item.Texte;
						continu.Auteur = item.Auteur;
						ListToShow.Add(continu);
					}
				}

				// The random citation may be null; then only the messages are shown.
				if (citation != null)
				{
					Citation_contenu continu = new Citation_contenu();
					continu.Titre = citation.Titre;
					continu.Texte = citation.Texte;
					continu.Auteur = citation.Auteur;
					ListToShow.Add(continu);
				}

				// Example: two messages plus a citation give three entries and show the arrows; a
				// lone citation shows none.
				ShowArrows = ListToShow?.Count() > 1;
				// Stays null when neither source yielded anything.
				SelectedCitation = ListToShow.FirstOrDefault();
		}

	}
}
