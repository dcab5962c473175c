/*
 * Checks the start path: signing in as the seeded user and loading his rights, the mood asked when
 * the app closes, and the home citation's list and paging. The constructor points ApiRest at the
 * shared fixture; the sign-in test starts its own fixture from the seed file and switches only the
 * port to it.
 */
using SelvoFen.App.Constants;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Controls.Home;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Tests;
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Xunit;

namespace SelvoFen.Mvvm.Tests
{
    /// <summary>
    /// The start path against the back end stand-in: sign-in and rights, the home citation, the
    /// mood asked on closing.
    /// </summary>
    [Collection(BackendFixture.Collection)]
    public class StartPathTests
    {
        public StartPathTests(BackendFixture b) { ApiRest.ChangeAdress(b.Address); ApiRest.ChangePort(b.Port); }

        [Fact]
        public async Task TheSeededUserSigningIn_IsGrantedTheRightsOfHisGroup_AndRefusedOthers()
        {
            // The stand-in started as the README says, with stubs/Backend/seed.json.
            using var seeded = new BackendFixture("seed.json");
            // Only the port changes; the address set by the constructor stays.
            ApiRest.ChangePort(seeded.Port);

            // The sign-in zone, then the shell's "Loading security" step.
            var shell = ShellViewModel.Current;
            shell.LoginViewModel.Username = "demo";
            shell.LoginViewModel.Password = "demo";
            // The sign-in command is what sets the shell's connected user, which is read just
            // below.
            await shell.LoginViewModel.SignInCommand.Execute();
            // A new SecurityService rather than Current, so the shared rights that other tests set
            // stay untouched.
            var rights = new SecurityService();
            // The ?. passes a null id if the sign-in left no user.
            rights.Initialize(await DataAccessService.Current.UtilisateurDataStore.GetSecurityOfAuthenticatedUserAsync(shell.ConnectedUser?.Identifiant));

            Assert.Equal("demo", shell.ConnectedUser?.Login);
            Assert.True(rights.GetSecurity(SecurityKeys.RiseMenu_Ventes_Commandes));
            Assert.True(rights.GetSecurity(SecurityKeys.Tableaux_de_bord_Direction));
            // The seeded group grants the two keys above but not the sales dashboard.
            Assert.False(rights.GetSecurity(SecurityKeys.Tableaux_de_bord_Ventes));
        }

        [Fact]
        public async Task TheMoodGivenOnClosing_IsSaved_SoTheNextCloseIsNotAskedAgain()
        {
            var data = DataAccessService.Current;
            // A login built from a GUID stays unique on the shared back end across runs.
            var user = (await data.UtilisateurDataStore.AddEntityAsync(new Utilisateur { Login = "m" + Guid.NewGuid().ToString("N") })).Item2;
            ShellViewModel.Current.ConnectedUser = new Utilisateur { Identifiant = user };
            // No mood is saved for this new user yet.
            Assert.False(await data.Barometre_SocialDataStore.HasDisconnectedTodayAsync(user));

            // MainWindow.OnClosing's dialog: asked at disconnection, closes the window once saved.
            var closed = false;
            // The callback only records that the window was asked to close.
            var mood = new AskMoodWindowViewModel(false, async () => closed = true) { Mood = 4, Commentaire = "Bien" };
            await mood.ValidateAsync();

            Assert.True(closed);
            Assert.True(await data.Barometre_SocialDataStore.HasDisconnectedTodayAsync(user));
            // The mood given on closing is saved as a disconnection, not as a connection.
            Assert.False(await data.Barometre_SocialDataStore.HasConnectedTodayAsync(user));
        }

        [Fact]
        public async Task TheHomeCitation_ShowsTodaysMessagesThenAQuote_AndMovesOn()
        {
            var data = DataAccessService.Current;
            // A message in force today, and below it one that ended days ago and must not be
            // shown.
            await data.Message_AccueilDataStore.AddEntityAsync(new Message_Accueil { Titre = "Bienvenue", Date_Debut = DateTime.Today.AddDays(-1), Date_Fin = DateTime.Today.AddDays(1) });
            await data.Message_AccueilDataStore.AddEntityAsync(new Message_Accueil { Titre = "Ancien", Date_Debut = DateTime.Today.AddDays(-9), Date_Fin = DateTime.Today.AddDays(-8) });
            await data.CitationDataStore.AddEntityAsync(new Citation { Titre = "Citation", Texte = "Texte", Auteur = "Auteur" });

            var citation = new HomeCitationViewModel();
            // Polls at most 500 times, 20 ms apart (about 10 s), until loading ends.
            for (var i = 0; i < 500 && citation.IsLoading; i++)
                await Task.Delay(20);

            // Today's message comes first, then the quote; the old message is left out.
            Assert.Equal(new[] { "Bienvenue", "Citation" }, citation.ListToShow.Select(x => x.Titre));
            Assert.True(citation.ShowArrows);
            Assert.Equal("Bienvenue", citation.SelectedCitation.Titre);
            await citation.NextCommand.Execute();
            // After NextCommand, the selection is the quote.
            Assert.Equal("Auteur", citation.SelectedCitation.Auteur);
        }
    }
}
