/*
 * Tests of list pages built through LazyViewModel, as the shell builds them. Three test subclasses
 * turn InitializeContextMenu into a no-op, and two of them expose protected members. The tests
 * check that a page with no constructor of its own still gets its commands, that a bulk delete
 * interrupted by a selection reset shows an error and ends loading, and that the units page adds,
 * edits and deletes through its form. Message box, navigation and security services are set with
 * delegates for each test and reset to null afterwards.
 */
using SelvoFen.App.Constants;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Stocks;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.InternalEntities;
using SelvoFen.Tests;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Xunit;

namespace SelvoFen.Mvvm.Tests
{
    // The pages as the shell builds them (LazyViewModel), but for their right-click menu of WPF
    // MenuItems, which cannot be built here. Their list itself goes into the grid's columns
    // (ColonneRangement, CustomDataProvider: WPF types too), so it is not read here.
    public class Lots : LotsPageViewModel { protected override void InitializeContextMenu() { } }
    public class Reservations : Palette_ReservationsPageViewModel
    {
        protected override void InitializeContextMenu() { }
        /// <summary>
        /// Exposes the protected bulk delete to the test.
        /// </summary>
        public Task SupprimerEnMasseAsync() => SupprimerAllAsync();
    }
    public class Unites : Unites_VentePageViewModel
    {
        public readonly object AddCommandOfItsConstructor;
        /// <summary>
        /// Captures AddCommand as it stood at the end of the constructor, so the test can tell
        /// whether building the page replaced it.
        /// </summary>
        public Unites() { AddCommandOfItsConstructor = AddCommand; }
        protected override void InitializeContextMenu() { }
    }

    [Collection(BackendFixture.Collection)]
    public class CrudPageViewModelTests
    {
        public CrudPageViewModelTests(BackendFixture b) { ApiRest.ChangeAdress(b.Address); ApiRest.ChangePort(b.Port); }

        [Fact]
        public void APageWithoutAConstructorOfItsOwn_IsEndedWhenBuilt()
        {
            // Reading Value runs the factory and the rest of the page's setup.
            var page = new LazyViewModel<Lots>(() => new Lots()).Value;

            Assert.NotNull(page.LoadedCommand);
            Assert.NotNull(page.AddCommand);
        }

        [Fact]
        public async Task ABulkDeleteCutShortByAReload_ShowsTheError_AndFreesThePage()
        {
            var data = DataAccessService.Current;
            var rows = new ObservableCollection<Vue_Palette_Reservation_List>();
            for (int i = 0; i < 2; i++)
                rows.Add(new Vue_Palette_Reservation_List { Identifiant = (await data.Palette_ReservationDataStore.AddEntityAsync(new Palette_Reservation())).Item2 });
            string shown = null;
            // Only the fourth delegate is set; it records the text of the message it receives.
            MessageBoxService.Current.Initialize(null, null, null, (text, b) => shown = text, null, null, null, null);
            var page = new LazyViewModel<Reservations>(() => new Reservations()).Value;
            page.SelectedItems = rows;

            // The rows are read again (no row stays selected) while the first deletion runs.
            var suppression = page.SupprimerEnMasseAsync();
            // The deletion is started but not awaited, so the selection is reset while its first
            // deletion is still running.
            page.ResetSelectedItems();
            await suppression;
            // The message service is reset before the asserts, so a failing assert does not leave
            // this handler in place.
            MessageBoxService.Current.Initialize(null, null, null, null, null, null, null, null);

            // IsLoading back at false means the page was freed despite the error.
            Assert.False(page.IsLoading);
            Assert.NotNull(shown);
        }

        [Fact]
        public async Task AListPage_AddsThroughItsEmptyForm_EditsTheSelectedRow_AndDeletesIt()
        {
            var data = DataAccessService.Current;
            ShellViewModel.Current.ConnectedUser ??= new Utilisateur { Matricule = "U042" };
            // The security content grants add, modify and delete on the units page, so all three
            // commands can run.
            SecurityService.Current.Initialize(new GlobalSecurity(null, new Security { Contenu = "{\"Dropdown_PageUnites_Ajouter\":true,\"Dropdown_PageUnites_Modifier\":true,\"Dropdown_PageUnites_Supprimer\":true}" }, null));
            ObservableEditItemViewModel form = null;
            // The second delegate receives every form that navigation opens, and the latest one is
            // kept in form.
            WindowNavigationService.Current.Initialize(null, vm => form = (ObservableEditItemViewModel)vm);
            // The first delegate answers every yes/no prompt with true, which confirms the
            // deletion.
            MessageBoxService.Current.Initialize((text, b) => true, null, null, null, null, null, null, null);

            // A page that ends itself is not ended again by the shell.
            var page = new LazyViewModel<Unites>(() => new Unites()).Value;
            // Same instance means building the page did not run its end step a second time.
            Assert.Same(page.AddCommandOfItsConstructor, page.AddCommand);

            await page.AddCommand.Execute();
            var added = Assert.IsType<Unite_VenteEditItemViewModel>(form);
            // An add opens an empty form, so Libelle starts null.
            Assert.Null(added.Libelle.Value);
            added.Libelle.Value = "Carton";
            Assert.True(await added.ValidateAsFuncAsync());
            // Single fails if the store holds no row or several rows labelled "Carton".
            var row = (await data.Unite_VenteDataStore.GetViewItemsAsync()).Single(x => x.Libelle == "Carton");

            page.SelectedItem = row;
            await page.EditCommand.Execute();
            var edited = Assert.IsType<Unite_VenteEditItemViewModel>(form);
            Assert.Equal("Carton", edited.Libelle.Value);
            edited.Libelle.Value = "Caisse";
            Assert.True(await edited.ValidateAsFuncAsync());
            // The rename is checked in the store, not only in the form.
            Assert.Equal("Caisse", (await data.Unite_VenteDataStore.GetItemAsync(row.Identifiant)).Libelle);

            page.SelectedItem = row;
            // The list is then read again into the grid's columns, which cannot load here.
            await page.DeleteCommand.Execute().Catch<Unit, FileNotFoundException>(_ => Observable.Return(Unit.Default));
            Assert.DoesNotContain(await data.Unite_VenteDataStore.GetViewItemsAsync(), x => x.Identifiant == row.Identifiant);

            // These resets run only when every assert above passed.
            WindowNavigationService.Current.Initialize(null, null);
            SecurityService.Current.Initialize(null);
            MessageBoxService.Current.Initialize(null, null, null, null, null, null, null, null);
        }
    }
}
