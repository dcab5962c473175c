using SelvoFen.App.Constants;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Views;
using SelvoFen.Tests;
using System;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Reactive.Linq;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace SelvoFen.Mvvm.Tests
{
    [Collection(BackendFixture.Collection)]
    public class InventaireEditItemViewModelTests
    {
        private readonly BackendFixture backend;

        public InventaireEditItemViewModelTests(BackendFixture b) { backend = b; ApiRest.ChangeAdress(b.Address); ApiRest.ChangePort(b.Port); }

        [Fact]
        public async Task ANewInventoryForm_Loads()
        {
            var form = new InventaireEditItemViewModel();
            await form.LoadedCommand.Execute();
            Assert.False(form.IsLoading);
            Assert.Empty(form.Comparaison_Inventaire_ErrorLotListViewFilterSelected);
        }

        [Fact]
        public async Task OpeningAnInventory_LoadsItsDiscrepanciesIntoTheListsValiderReads()
        {
            // The stand-in answers an inventory's quantity discrepancies from the records of their
            // store that name the inventory.
            using var http = new HttpClient();
            foreach (var (inventaire, palette) in new[] { (41, 7), (42, 8) })
                await http.PostAsync(backend.Url + "/Comparaison_Inventaire_ErrorQuantite", new StringContent($"{{\"Inventaire\":{inventaire},\"PaletteId\":{palette},\"DifferenceQuantite\":-2}}", Encoding.UTF8, "application/json"));

            var form = new InventaireEditItemViewModel(new Inventaire { Identifiant = 41, Libelle = "Inv", IsLight = false });
            await form.LoadedCommand.Execute();

            Assert.Equal(7, form.Comparaison_Inventaire_ErrorQuantite.Single().Item.PaletteId);
            Assert.All(new object[] { form.Comparaison_Inventaire_ErrorLot, form.Comparaison_Inventaire_ErrorAdresse, form.Comparaison_Inventaire_ErrorNouvellePalette }, Assert.NotNull);
        }

        [Fact]
        public async Task IntegratingAQuantityDiscrepancy_StoresACorrectionMovementOfTheDifference()
        {
            var data = DataAccessService.Current;
            await data.Type_Mouvement_InterneDataStore.AddEntityAsync(new Type_Mouvement_Interne { Libelle = "Correction", IsCorrection = true });
            var palette = (await data.PaletteDataStore.AddEntityAsync(new Palette { Depot = 7, Adresse_Depot = 70, Quantite = 20, Quantite_Restante = 20 })).Item2;
            var form = new InventaireEditItemViewModel(new Inventaire { Identifiant = 1, Libelle = "Inv", Date_Inventaire = new DateTime(2026, 3, 14), IsLight = false });
            await form.LoadedCommand.Execute();
            form.Comparaison_Inventaire_ErrorQuantite = new BindingList<SelectableObject<Comparaison_Inventaire_ErrorQuantite>> { new(new Comparaison_Inventaire_ErrorQuantite { PaletteId = palette, DifferenceQuantite = -5, CommentaireCorrection = "compté 15" }) { Selected = true } };
            MessageBoxService.Current.Initialize(null, null, (text, enter) => Tuple.Create(true, "oui, je valide"), null, null, null, null, null);
            await form.ValiderComparaison_Inventaire_ErrorQuantiteCommandAsync(false);
            MessageBoxService.Current.Initialize(null, null, null, null, null, null, null, null);

            var mouvement = (await data.Mouvement_InterneDataStore.GetItemsAsync()).Single(x => x.Palette_OUT == palette);
            Assert.Equal(5, mouvement.Quantite);
            Assert.Equal(new DateTime(2026, 3, 14, 1, 0, 0), mouvement.Date_Mouvement);
            Assert.Equal("compté 15", mouvement.Commentaire_Detail);
        }
    }
}
