/*
 * Adds to DataAccessService the store of the sales contract lines and six related cloud stores.
 * Each is built by its parameterless constructor the first time its property is read. It also
 * offers Begin, a scope callers can wrap around a group of store calls. Because Begin holds
 * nothing, the order and nesting of Begin calls do not matter.
 */
using System;
using System.Reactive.Disposables;
using SelvoFen.App.DataStores;

namespace SelvoFen.App.Services
{
    /// <summary>
    /// Stores of the sales contract lines (Contrat_Vente_Contenu) and of their computed prices,
    /// named and built as the other stores are.
    /// </summary>
    public partial class DataAccessService
    {
        /// <summary>
        /// Each property returns the Value of its Lazy field below. The first read runs the
        /// constructor, and later reads get that same instance.
        /// </summary>
        public DataStores.Contrat_Vente_ContenuDataStoreCloud Contrat_Vente_ContenuDataStore => Contrat_Vente_ContenuDataStoreCloudInstance.Value;

        public DataStores.Contrat_Vente_Contenu_IGPDataStoreCloud Contrat_Vente_Contenu_IGPDataStore => Contrat_Vente_Contenu_IGPDataStoreCloudInstance.Value;

        public DataStores.Contrat_Vente_Contenu_BIODataStoreCloud Contrat_Vente_Contenu_BIODataStore => Contrat_Vente_Contenu_BIODataStoreCloudInstance.Value;

        public DataStores.Contrat_Vente_Contenu_PrixKgsDataStoreCloud Contrat_Vente_Contenu_PrixKgsDataStore => Contrat_Vente_Contenu_PrixKgsDataStoreCloudInstance.Value;

        public DataStores.Contrat_Vente_Contenu_PoidsColisDataStoreCloud Contrat_Vente_Contenu_PoidsColisDataStore => Contrat_Vente_Contenu_PoidsColisDataStoreCloudInstance.Value;

        public DataStores.Contrat_Vente_Contenu_Tarif_HT_FinalDataStoreCloud Contrat_Vente_Contenu_Tarif_HT_FinalDataStore => Contrat_Vente_Contenu_Tarif_HT_FinalDataStoreCloudInstance.Value;

        public DataStores.Vue_FAFDataStoreCloud Vue_FAFDataStore => Vue_FAFDataStoreCloudInstance.Value;

        /// <summary>
        /// Field initializers set these fields before any constructor body runs, so a property can
        /// be read as soon as the service exists. Lazy's default mode builds each store only once,
        /// even under concurrent first reads.
        /// </summary>
        private readonly Lazy<Contrat_Vente_ContenuDataStoreCloud> Contrat_Vente_ContenuDataStoreCloudInstance = new Lazy<Contrat_Vente_ContenuDataStoreCloud>(() => new Contrat_Vente_ContenuDataStoreCloud());
        private readonly Lazy<Contrat_Vente_Contenu_IGPDataStoreCloud> Contrat_Vente_Contenu_IGPDataStoreCloudInstance = new Lazy<Contrat_Vente_Contenu_IGPDataStoreCloud>(() => new Contrat_Vente_Contenu_IGPDataStoreCloud());
        private readonly Lazy<Contrat_Vente_Contenu_BIODataStoreCloud> Contrat_Vente_Contenu_BIODataStoreCloudInstance = new Lazy<Contrat_Vente_Contenu_BIODataStoreCloud>(() => new Contrat_Vente_Contenu_BIODataStoreCloud());
        private readonly Lazy<Contrat_Vente_Contenu_PrixKgsDataStoreCloud> Contrat_Vente_Contenu_PrixKgsDataStoreCloudInstance = new Lazy<Contrat_Vente_Contenu_PrixKgsDataStoreCloud>(() => new Contrat_Vente_Contenu_PrixKgsDataStoreCloud());
        private readonly Lazy<Contrat_Vente_Contenu_PoidsColisDataStoreCloud> Contrat_Vente_Contenu_PoidsColisDataStoreCloudInstance = new Lazy<Contrat_Vente_Contenu_PoidsColisDataStoreCloud>(() => new Contrat_Vente_Contenu_PoidsColisDataStoreCloud());
        private readonly Lazy<Contrat_Vente_Contenu_Tarif_HT_FinalDataStoreCloud> Contrat_Vente_Contenu_Tarif_HT_FinalDataStoreCloudInstance = new Lazy<Contrat_Vente_Contenu_Tarif_HT_FinalDataStoreCloud>(() => new Contrat_Vente_Contenu_Tarif_HT_FinalDataStoreCloud());
        private readonly Lazy<Vue_FAFDataStoreCloud> Vue_FAFDataStoreCloudInstance = new Lazy<Vue_FAFDataStoreCloud>(() => new Vue_FAFDataStoreCloud());

        /// <summary>
        /// Opens a scope around one or more store calls (using (DataAccessService.Current.Begin())).
        /// The REST stores hold no connection or transaction of their own, so the scope has nothing
        /// to release when it is disposed.
        /// </summary>
        public IDisposable Begin()
        {
            // Disposable.Empty is one shared instance whose Dispose does nothing. Disposing it
            // again, or in any order, has no effect, and no object is allocated per call.
            return Disposable.Empty;
        }
    }
}
