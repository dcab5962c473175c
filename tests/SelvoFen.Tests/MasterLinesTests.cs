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
        /// <summary>
        /// Each access reads the shared `Current` instance, as the program does.
        /// </summary>
        private static DataAccessService Data => DataAccessService.Current;

        public MasterLinesTests(BackendFixture backend)
        {
            ApiRest.ChangeAdress(backend.Address);
            ApiRest.ChangePort(backend.Port);
        }

        [Fact]
        public async Task ADepotsOrders_AreFoundWithThePluralOnAnotherWord_AndAnOrdersContainers_ByTheirOwnOrder()
        {
            // One tick value serves as the depot id of the orders and as the supplier order id of
            // the containers, kept apart from rows of other runs.
            var fournisseur = DateTime.Now.Ticks;
            await Data.Commande_ClientDataStore.AddEntityAsync(new Commande_Client { Depot = fournisseur, Numero = "CC-1" });
            // The records under the next id must be left out, so a query that ignored the parent
            // would fail the single-item checks.
            await Data.Commande_ClientDataStore.AddEntityAsync(new Commande_Client { Depot = fournisseur + 1, Numero = "CC-2" });
            await Data.ConteneurDataStore.AddEntityAsync(new Conteneur { Commande_Fournisseur = fournisseur });
            await Data.ConteneurDataStore.AddEntityAsync(new Conteneur { Commande_Fournisseur = fournisseur + 1 });

            // The depots page's deletion check asks Depots/{id}/Commandes_Client, stored as
            // Commande_Clients; the supplier orders page asks Conteneurs/{id}/Commande_Fournisseur.
            var commandes = await Data.DepotDataStore.GetCommandes_ClientAsync(new Depot { Identifiant = fournisseur });
            // Containers are listed by the supplier order id itself, not through a
            // `Commande_Fournisseur` entity.
            var conteneurs = await Data.ConteneurDataStore.GetViewItemsOfCommande_FournisseurAsync(fournisseur);

            Assert.Equal("CC-1", Assert.Single(commandes).Numero);
            Assert.Equal(fournisseur, Assert.Single(conteneurs).Commande_Fournisseur);
        }
    }
}
