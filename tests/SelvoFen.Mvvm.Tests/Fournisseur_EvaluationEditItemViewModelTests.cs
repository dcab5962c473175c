/*
 * Tests the supplier evaluation form against the shared backend. Changing the supplier must clear
 * the complaint causes taken from the previous one, and the final score and company state must
 * follow the criteria and the new-supplier flag. ScoredFormAsync builds the common starting point:
 * a loaded form whose int? verification fields are all set to 1 and whose state list holds four
 * identifiers.
 */
using SelvoFen.App.Constants;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Tests;
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Xunit;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.Mvvm.Tests
{
    [Collection(BackendFixture.Collection)]
    public class Fournisseur_EvaluationEditItemViewModelTests
    {
        public Fournisseur_EvaluationEditItemViewModelTests(BackendFixture b) { ApiRest.ChangeAdress(b.Address); ApiRest.ChangePort(b.Port); }

        [Fact]
        public async Task PickingAnotherSupplier_DropsThePreviousSuppliersComplaintCauses()
        {
            // Sets a connected user only when none is set yet, since ShellViewModel.Current is
            // shared by all tests.
            ShellViewModel.Current.ConnectedUser ??= new Utilisateur { Matricule = "U042" };
            var data = DataAccessService.Current;
            var premier = (await data.FournisseurDataStore.AddEntityAsync(new Fournisseur { Code = "EV-A" })).Item2;
            var second = (await data.FournisseurDataStore.AddEntityAsync(new Fournisseur { Code = "EV-B" })).Item2;
            var evaluation = (await data.Fournisseur_EvaluationDataStore.AddEntityAsync(new Fournisseur_Evaluation { Fournisseur = premier, Date_Evaluation = new DateTime(2026, 3, 1), Reclamations_Causes_Fr = "Casse" })).Item2;
            var form = new Fournisseur_EvaluationEditItemViewModel(await data.Fournisseur_EvaluationDataStore.GetItemAsync(evaluation));
            // The two pick lists the form reads while loading and fills nowhere itself.
            form.List_Risques = new();
            form.List_AP = new();
            await form.LoadedCommand.Execute();

            // The second supplier has no complaint causes.
            form.Fournisseur.Value = form.List_Fournisseur.Single(f => f.Identifiant == second);
            // Polls up to 5 seconds for the causes to change, because the reaction to the new
            // supplier may arrive after the assignment.
            for (var i = 0; i < 100 && form.Reclamations_Causes_Fr.Value == "Casse"; i++)
                await Task.Delay(50);

            Assert.Equal(string.Empty, form.Reclamations_Causes_Fr.Value);
        }

        // A loaded evaluation dated 2026 with states 2, 3, 5 and 6 to map to and its 18 criteria scored 1.
        private static async Task<Fournisseur_EvaluationEditItemViewModel> ScoredFormAsync()
        {
            ShellViewModel.Current.ConnectedUser ??= new Utilisateur { Matricule = "U042" };
            var data = DataAccessService.Current;
            var evaluation = (await data.Fournisseur_EvaluationDataStore.AddEntityAsync(new Fournisseur_Evaluation { Date_Evaluation = new DateTime(2026, 3, 1) })).Item2;
            var form = new Fournisseur_EvaluationEditItemViewModel(await data.Fournisseur_EvaluationDataStore.GetItemAsync(evaluation));
            form.List_Risques = new();
            form.List_AP = new();
            // The load the constructor starts, not a second one beside it.
            await form.WaitUntilEndOfLoadingAsync(false);
            // Replaced after the load so the computed state can only map to one of these four
            // identifiers.
            form.List_Etat_Entreprise = new[] { 2, 3, 5, 6 }.Select(i => new Vue_Etat_Entreprise_List { Identifiant = i }).ToList();
            // Reflection sets every public VerificationField<int?> property to 1, which is how all
            // criteria get scored.
            foreach (var p in form.GetType().GetProperties().Where(p => p.PropertyType == typeof(VerificationField<int?>)))
                ((VerificationField<int?>)p.GetValue(form)).Value = 1;
            return form;
        }

        [Fact]
        public async Task AnUnratedCriterion_DoesNotGiveAnExistingSupplierTheHighScoreState()
        {
            var form = await ScoredFormAsync();
            Assert.Equal(3, form.Etat_Entreprise.Value.Identifiant);

            // Clearing one criterion must leave the state at 3.
            form.Matiere_OGM.Value = null;

            Assert.Equal(3, form.Etat_Entreprise.Value.Identifiant);
        }

        [Fact]
        public async Task TickingNewSupplierAfterScoring_RecomputesTheTotalAndTheState()
        {
            var form = await ScoredFormAsync();

            // No polling here: the total and the state must already be recomputed when the
            // assignment returns, giving 11 and state 5.
            form.NewFournisseur.Value = true;

            Assert.Equal(11, form.Note_Finale.Value);
            Assert.Equal(5, form.Etat_Entreprise.Value.Identifiant);
        }
    }
}
