/*
 * Store for Personne records under the resource name "Personnes", with a selector that reads each
 * record's Identifiant.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class PersonneDataStoreCloud : BaseDataStoreCloud<Personne, Vue_Personne_List>
    {
        public PersonneDataStoreCloud()
            : base("Personnes", (x) => x.Identifiant)
        {
        }
    }
}
