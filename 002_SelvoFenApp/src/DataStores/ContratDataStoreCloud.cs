/*
 * Contract store that adds no methods: its reads and writes come from the base class, set up only
 * by resource name and key.
 */
using Akavache;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using System.Net.Http;

namespace SelvoFen.App.DataStores
{
    //class to read contrat, assure CRUD operation
    public class ContratDataStoreCloud : BaseDataStoreCloud<Contrat, Vue_Contrat_List>
    {

        #region CreateContrat

        public ContratDataStoreCloud() : base("Contrats", x => x.Identifiant)
        {
        }

        #endregion
    }
}
