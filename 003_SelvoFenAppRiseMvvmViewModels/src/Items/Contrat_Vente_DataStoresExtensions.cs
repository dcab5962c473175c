using SelvoFen.App.DataStores;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// The contract's line and transport queries of Contrat_VenteEditItemViewModel's piece Commands,
    /// returned as item view models of the editor.
    /// </summary>
    public static class Contrat_Vente_DataStoresExtensions
    {
        /// <summary>
        /// The lines of one version of a contract, each bound to the editor forceAssociatedItemValue.
        /// </summary>
        public static async Task<IEnumerable<Detail_Contrat_VenteItemViewModel>> GetViewItemsFromContrat_VenteAsync(this Contrat_Vente_ContenuDataStoreCloud dataStore, long contrat_vente, int version, Contrat_VenteEditItemViewModel forceAssociatedItemValue)
        {
            return (await dataStore.GetViewItemsFromContrat_VenteAsync(contrat_vente, version))?.Select(x => new Detail_Contrat_VenteItemViewModel(forceAssociatedItemValue, x)).ToList();
        }

        /// <summary>
        /// The transports of a contract as item view models (asItemVM), each taking the identifier
        /// of the editor forceAssociatedItemValue as its contract when it has one.
        /// </summary>
        public static async Task<IEnumerable<Contrat_Vente_TransportItemViewModel>> GetItemsFromContratVenteAsync(this Contrat_Vente_TransportDataStoreCloud dataStore, long contrat_vente, bool asItemVM, Contrat_VenteEditItemViewModel forceAssociatedItemValue)
        {
            return (await dataStore.GetItemsOfContrat_VenteAsync(contrat_vente))?.Select(x =>
            {
                Contrat_Vente_TransportItemViewModel transport = new Contrat_Vente_TransportItemViewModel(x);
                if (forceAssociatedItemValue?.Identifiant?.Value > 0)
                    transport.Contrat_Vente = forceAssociatedItemValue.Identifiant.Value;
                return transport;
            }).ToList();
        }
    }
}
