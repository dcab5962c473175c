/*
 * Read-only list store for Vue_Palette_Calcul_Solde rows, with no extra queries.
 */
using SelvoFen.Constants;
using SelvoFen.Entities_Views;

namespace SelvoFen.App.DataStores
{
    public class Vue_Palette_Calcul_SoldeDataStoreCloud : BaseDataStoreCloudOnlyReadList<Vue_Palette_Calcul_Solde>
    {
        public Vue_Palette_Calcul_SoldeDataStoreCloud():base("Vue_Palette_Calcul_Solde") { }
    }
}
