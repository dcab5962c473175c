using SelvoFen.App.Constants;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using System;
using System.Threading.Tasks;
using Xunit;

namespace SelvoFen.Tests
{
    /// <summary>
    /// A master record's lines through the back end stand-in's generic route {res}/{id}/{child}.
    /// </summary>
    [Collection(BackendFixture.Collection)]
    public class MasterLinesTests
    {
        private static DataAccessService Data => DataAccessService.Current;

        public MasterLinesTests(BackendFixture backend)
        {
            ApiRest.ChangeAdress(backend.Address);
            ApiRest.ChangePort(backend.Port);
        }

        [Fact]
        public async Task ASuppliersContracts_AreFoundWithThePluralOnAnotherWord_AndAnOrdersContainers_ByTheirOwnOrder()
        {
            var fournisseur = DateTime.Now.Ticks;
            await Data.Contrat_AchatDataStore.AddEntityAsync(new Contrat_Achat { Fournisseur = fournisseur, Numero = "CA-1" });
            await Data.Contrat_AchatDataStore.AddEntityAsync(new Contrat_Achat { Fournisseur = fournisseur + 1, Numero = "CA-2" });
            await Data.ConteneurDataStore.AddEntityAsync(new Conteneur { Commande_Fournisseur = fournisseur });
            await Data.ConteneurDataStore.AddEntityAsync(new Conteneur { Commande_Fournisseur = fournisseur + 1 });

            // A supplier order's import of contracts asks Fournisseurs/{id}/Contrat_Achats, stored as
            // Contrats_Achat; the supplier orders page asks Conteneurs/{id}/Commande_Fournisseur.
            var contrats = await Data.FournisseurDataStore.GetContrat_AchatsAsync(new Fournisseur { Identifiant = fournisseur });
            var conteneurs = await Data.ConteneurDataStore.GetViewItemsOfCommande_FournisseurAsync(fournisseur);

            Assert.Equal("CA-1", Assert.Single(contrats).Numero);
            Assert.Equal(fournisseur, Assert.Single(conteneurs).Commande_Fournisseur);
        }
    }
}
