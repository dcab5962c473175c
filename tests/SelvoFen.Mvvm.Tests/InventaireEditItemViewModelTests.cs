/*
 * Tests the inventory form and the inventory data store on the backend. The cases are: a new form
 * loading, a stored inventory's counted content compared with stock into discrepancy lists, a lot
 * discrepancy integrated into its pallet, and a quantity discrepancy validated into a correction
 * movement. The first two discrepancy tests give their inventory and pallet a depot identifier of
 * their own. The last test scripts the message box answer and resets the service afterwards.
 */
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
using System.Reactive.Linq;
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
            // A new inventory has no lot discrepancies, so the filtered selection is empty.
            Assert.Empty(form.Comparaison_Inventaire_ErrorLotListViewFilterSelected);
        }

        [Fact]
        public async Task OpeningAnInventory_LoadsItsDiscrepanciesIntoTheListsValiderReads()
        {
            // A pallet of 20 in the inventory's depot, counted at 18 at its address.
            var data = DataAccessService.Current;
            var inventaire = new Inventaire { Libelle = "Inv", Date_Inventaire = new DateTime(2026, 3, 14), IsLight = false, Depot = 4201 };
            // The stored identifier is written back onto the entity, because both the counted
            // content and the form below use this object.
            inventaire.Identifiant = (await data.InventaireDataStore.AddEntityAsync(inventaire)).Item2;
            var palette = (await data.PaletteDataStore.AddEntityAsync(new Palette { Numero = "003761234500004201", Article = 5, Depot = 4201, Adresse_Depot = 4201, Quantite = 20, Quantite_Restante = 20, Date_Reception = new DateTime(2026, 3, 1) })).Item2;
            // The counted content carries the pallet's SSCC, address and article; only the
            // quantity differs, 18 against 20 in stock.
            await data.Inventaire_ContenuDataStore.AddEntityAsync(new Inventaire_Contenu { Inventaire = inventaire.Identifiant, SSCC = "003761234500004201", Adresse_Depot = 4201, Article = 5, Quantite_UVC = 18 });

            var form = new InventaireEditItemViewModel(inventaire);
            await form.LoadedCommand.Execute();

            var ecart = form.Comparaison_Inventaire_ErrorQuantite.Single().Item;
            // The difference is the counted quantity minus the stock quantity: 18 − 20 = −2.
            Assert.Equal((palette, 20d, 18d, -2d), (ecart.PaletteId.Value, ecart.QuantitePreInventaire, ecart.QuantitePostInventaire, ecart.DifferenceQuantite));
            // Only the quantity differs, so each of the other four discrepancy lists must stay
            // empty.
            Assert.All(new[] { form.Comparaison_Inventaire_ErrorLot.Count, form.Comparaison_Inventaire_ErrorAdresse.Count, form.Comparaison_Inventaire_ErrorNouvellePalette.Count, form.Comparaison_Inventaire_ErrorPalettePlusExistante.Count }, n => Assert.Equal(0, n));
        }

        [Fact]
        public async Task IntegratingALotDiscrepancy_GivesThePalletTheCountedLot()
        {
            var data = DataAccessService.Current;
            var inventaire = new Inventaire { Libelle = "Inv", Date_Inventaire = new DateTime(2026, 3, 14), Depot = 4202 };
            inventaire.Identifiant = (await data.InventaireDataStore.AddEntityAsync(inventaire)).Item2;
            var lot = (await data.LotDataStore.AddEntityAsync(new Lot { Numero = "L4202", Article = 5, Date_DLUO = new DateTime(2027, 1, 1) })).Item2;
            var palette = (await data.PaletteDataStore.AddEntityAsync(new Palette { Numero = "003761234500004202", Article = 5, Depot = 4202, Lot = lot, Quantite = 20, Date_Reception = new DateTime(2026, 3, 1) })).Item2;
            // Same SSCC and quantity as the pallet but another lot number and date, so the
            // difference is in the lot only.
            await data.Inventaire_ContenuDataStore.AddEntityAsync(new Inventaire_Contenu { Inventaire = inventaire.Identifiant, SSCC = "003761234500004202", Article = 5, Lot = "L4203", DLUO = new DateTime(2027, 2, 1), Quantite_UVC = 20 });

            var ecarts = await data.InventaireDataStore.GetComparaison_Inventaire_ErrorLot(inventaire);
            // Integration goes through the data store directly, fed with the discrepancies it has
            // just computed.
            Assert.True(await data.InventaireDataStore.IntegrerComparaison_Inventaire_ErrorLotAsync(inventaire, ecarts));

            // The pallet's Lot now points to a lot with the counted number and date.
            var nouveau = await data.LotDataStore.GetItemAsync((await data.PaletteDataStore.GetItemAsync(palette)).Lot.Value);
            Assert.Equal(("L4203", new DateTime(2027, 2, 1)), (nouveau.Numero, nouveau.Date_DLUO.Value));
            // Once the discrepancy is integrated, computing again finds no lot discrepancy left.
            Assert.Empty(await data.InventaireDataStore.GetComparaison_Inventaire_ErrorLot(inventaire));
        }

        [Fact]
        public async Task IntegratingAQuantityDiscrepancy_StoresACorrectionMovementOfTheDifference()
        {
            var data = DataAccessService.Current;
            // A correction movement type is seeded before the validation that stores a correction
            // movement.
            await data.Type_Mouvement_InterneDataStore.AddEntityAsync(new Type_Mouvement_Interne { Libelle = "Correction", IsCorrection = true });
            var palette = (await data.PaletteDataStore.AddEntityAsync(new Palette { Depot = 7, Adresse_Depot = 70, Quantite = 20, Quantite_Restante = 20 })).Item2;
            var form = new InventaireEditItemViewModel(new Inventaire { Identifiant = 1, Libelle = "Inv", Date_Inventaire = new DateTime(2026, 3, 14), IsLight = false });
            await form.LoadedCommand.Execute();
            // The list is set directly instead of being loaded: one selected entry of −5 for the
            // seeded pallet, with its comment.
            form.Comparaison_Inventaire_ErrorQuantite = new BindingList<SelectableObject<Comparaison_Inventaire_ErrorQuantite>> { new(new Comparaison_Inventaire_ErrorQuantite { PaletteId = palette, DifferenceQuantite = -5, CommentaireCorrection = "compté 15" }) { Selected = true } };
            // Only the third handler is set. It answers every text prompt with true and a
            // confirmation phrase, and the others stay null.
            MessageBoxService.Current.Initialize(null, null, (text, enter) => Tuple.Create(true, "oui, je valide"), null, null, null, null, null);
            await form.ValiderComparaison_Inventaire_ErrorQuantiteCommandAsync(false);
            // Clears the scripted answer so later tests do not get it.
            MessageBoxService.Current.Initialize(null, null, null, null, null, null, null, null);

            var mouvement = (await data.Mouvement_InterneDataStore.GetItemsAsync()).Single(x => x.Palette_OUT == palette);
            // The movement quantity is stored as a positive number: a difference of −5 gives 5,
            // with the pallet as Palette_OUT.
            Assert.Equal(5, mouvement.Quantite);
            // The movement is dated on the inventory's day at one in the morning, not at the time
            // the test runs.
            Assert.Equal(new DateTime(2026, 3, 14, 1, 0, 0), mouvement.Date_Mouvement);
            Assert.Equal("compté 15", mouvement.Commentaire_Detail);
        }
    }
}
