/*
 * Declared partial; this part only sets the Detail_Commande_Client_EDIs resource and the
 * Identifiant key, and all operations come from BaseDataStoreCloud.
 */
using ReactiveUI.Fody.Helpers;
using SelvoFen.Entities;
using SelvoFen.Helpers;
using SelvoFen.Entities_Lists;
using Splat;

namespace SelvoFen.App.DataStores
{
public partial class Detail_Commande_Client_EDIDataStoreCloud : BaseDataStoreCloud<Detail_Commande_Client_EDI, Vue_Detail_Commande_Client_EDI_List>
{
    public Detail_Commande_Client_EDIDataStoreCloud() : base("Detail_Commande_Client_EDIs", p => p.Identifiant)
    {

    }
}
}
