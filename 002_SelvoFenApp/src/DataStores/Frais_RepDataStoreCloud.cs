using System.Collections.Generic;
using SelvoFen.Entities;

namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// REP fee tariffs; GetData reads them all at once (for code that runs off the UI thread).
    /// </summary>
    public class Frais_RepDataStoreCloud : BaseDataStoreCloud<Frais_Rep, Frais_Rep>
    {
        public Frais_RepDataStoreCloud() : base("Frais_Reps", x => x.Identifiant) { }

        public IEnumerable<Frais_Rep> GetData()
        {
            return GetItemsAsync(false).GetAwaiter().GetResult();
        }
    }

    public partial class Nomenclature_Eco_EmballageDataStoreCloud
    {
        /// <summary>
        /// All packaging brackets at once (for code that runs off the UI thread).
        /// </summary>
        public IEnumerable<Nomenclature_Eco_Emballage> GetData()
        {
            return GetItemsAsync(false).GetAwaiter().GetResult();
        }
    }
}
