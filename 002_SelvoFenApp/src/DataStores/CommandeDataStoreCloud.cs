/*
 * Order store whose only code hands the base the name "Commandes" and an Identifiant key selector.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class CommandeDataStoreCloud : BaseDataStoreCloud<Commande, Vue_Commande_List>
    {
        public CommandeDataStoreCloud() : base("Commandes", (x) => { return x.Identifiant; })
        {
        }
    }
}
