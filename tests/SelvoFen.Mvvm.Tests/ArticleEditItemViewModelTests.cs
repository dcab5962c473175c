/*
 * Takes the product form through its load and save steps on the backend. A first save of an empty
 * form adds an article. A second save, from a form built on that stored article, updates the same
 * article and changes its label.
 */
using SelvoFen.App.Constants;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Tests;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Xunit;

namespace SelvoFen.Mvvm.Tests
{
    [Collection(BackendFixture.Collection)]
    public class ArticleEditItemViewModelTests
    {
        public ArticleEditItemViewModelTests(BackendFixture backend)
        {
            ApiRest.ChangeAdress(backend.Address);
            ApiRest.ChangePort(backend.Port);
        }

        [Fact]
        public async Task SavingTheProductForm_AddsANewArticle_ThenUpdatesTheSameOne()
        {
            // Set only if missing, because ShellViewModel.Current is shared by every test in the
            // process.
            ShellViewModel.Current.ConnectedUser ??= new Utilisateur { Matricule = "U042" };

            var added = await Save(new ArticleEditItemViewModel(), "Pommes");
            // The second form is built from the stored article, so its save returns the same
            // identifier and does not add another article.
            var updated = await Save(new ArticleEditItemViewModel(await DataAccessService.Current.ArticleDataStore.GetItemAsync(added)), "Poires");

            Assert.Equal(added, updated);
            Assert.Equal("Poires", (await DataAccessService.Current.ArticleDataStore.GetItemAsync(added)).Libelle_Long);
        }

        // The form's load, then the steps of its save command: the entity built from the fields, SaveAsync.
        private static async Task<long> Save(ArticleEditItemViewModel form, string libelle)
        {
            await form.LoadedCommand.Execute();
            form.Libelle_Long.Value = libelle;
            await form.GetEntityToSaveAsync();
            var saved = await form.SaveAsync();
            // Item1 is the success flag; Item2 is the identifier of the saved article, which the
            // test compares across the two saves.
            Assert.True(saved.Item1);
            return saved.Item2;
        }
    }
}
