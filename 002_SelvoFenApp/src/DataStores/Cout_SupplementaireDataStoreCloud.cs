using SelvoFen.Entities;
using SelvoFen.Entities_Lists;



namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// Data store for extra costs; only the base CRUD routes under "Cout_Supplementaires" are used.
    /// </summary>
    public partial class Cout_SupplementaireDataStoreCloud : BaseDataStoreCloud<Cout_Supplementaire, Vue_Cout_Supplementaire_List>
    {
        /// <summary>
        /// Format One : If you have same key constructor
        /// </summary>

        public Cout_SupplementaireDataStoreCloud()
            : base("Cout_Supplementaires", x => x.Identifiant)
        {
        }
    }
}
