/*
 * Adds to DataAccessService the Detail_Code_Produit store, built once by its parameterless
 * constructor the first time Detail_Code_ProduitDataStore is read, then reused.
 */
using System;
using SelvoFen.App.DataStores;

namespace SelvoFen.App.Services
{
    public partial class DataAccessService
    {
        private readonly Lazy<Detail_Code_ProduitDataStoreCloud> Detail_Code_ProduitDataStoreCloudInstance = new Lazy<Detail_Code_ProduitDataStoreCloud>(() => new Detail_Code_ProduitDataStoreCloud());

        public Detail_Code_ProduitDataStoreCloud Detail_Code_ProduitDataStore => Detail_Code_ProduitDataStoreCloudInstance.Value;
    }
}
