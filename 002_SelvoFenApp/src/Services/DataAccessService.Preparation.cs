/*
 * Adds to DataAccessService three stores used around preparation (pallet reservations by pallet,
 * customer order line assignment, and Filiere) plus the Engine entry point. The stores are built
 * lazily on first read. Engine, by contrast, is created with the service itself through its
 * property initializer.
 */
using System;
using SelvoFen.App.DataStores;

namespace SelvoFen.App.Services
{
    public partial class DataAccessService
    {
        private readonly Lazy<Vue_Palette_Reservation_List_By_PaletteDataStoreCloud> Vue_Palette_Reservation_List_By_PaletteDataStoreCloudInstance = new Lazy<Vue_Palette_Reservation_List_By_PaletteDataStoreCloud>(() => new Vue_Palette_Reservation_List_By_PaletteDataStoreCloud());
        private readonly Lazy<Detail_Commande_Client_AssignmentDataStoreCloud> Detail_Commande_Client_AssignmentDataStoreCloudInstance = new Lazy<Detail_Commande_Client_AssignmentDataStoreCloud>(() => new Detail_Commande_Client_AssignmentDataStoreCloud());
        private readonly Lazy<FiliereDataStoreCloud> FiliereDataStoreCloudInstance = new Lazy<FiliereDataStoreCloud>(() => new FiliereDataStoreCloud());

        /// <summary>
        /// Each of these getters builds its store on first read and returns the same instance
        /// afterwards. Reading one leaves the other two unbuilt.
        /// </summary>
        public Vue_Palette_Reservation_List_By_PaletteDataStoreCloud Vue_Palette_Reservation_List_By_PaletteDataStore => Vue_Palette_Reservation_List_By_PaletteDataStoreCloudInstance.Value;
        public Detail_Commande_Client_AssignmentDataStoreCloud Detail_Commande_Client_AssignmentDataStore => Detail_Commande_Client_AssignmentDataStoreCloudInstance.Value;
        public FiliereDataStoreCloud FiliereDataStore => FiliereDataStoreCloudInstance.Value;
        /// <summary>Engines of the back end (the stock engine).</summary>
        public Engines Engine { get; } = new Engines();
    }
}
