using System.Globalization;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// IGP coefficients of contract lines, routed under "Contrat_Vente_Contenu_IGPs", and the IGP
    /// price the server computes from them.
    /// </summary>
    public class Contrat_Vente_Contenu_IGPDataStoreCloud : BaseDataStoreCloudOnlyReadList<Contrat_Vente_Contenu_IGP>
    {
        public Contrat_Vente_Contenu_IGPDataStoreCloud() : base("Contrat_Vente_Contenu_IGPs")
        {
        }

        /// <summary>
        /// The coefficient row of one IGP code; the route is ".../Specifique/{igp}".
        /// </summary>
        public async Task<Contrat_Vente_Contenu_IGP> GetSpecifiqueAsync(string igp)
        {
            return await GetItemOnlyIfConnected<Contrat_Vente_Contenu_IGP>(ApiItemName + "/Specifique/" + (igp ?? "EMPTY"));
        }

        /// <summary>
        /// The price per kilo after IGP for a client, from the manual price, the price after BIO and
        /// the IGP coefficient; the route is ".../ComputedValue/{client}/{prix}/{ht bio}/{coef}".
        /// </summary>
        public async Task<decimal?> GetComputedValueAsync(long client, decimal prix, decimal? calcul_ht_bio, decimal? coef)
        {
            return await GetItemOnlyIfConnected<decimal?>(ApiItemName + "/ComputedValue/" + client.ToString() + "/" + prix.ToString(CultureInfo.InvariantCulture)
                + "/" + (calcul_ht_bio ?? 0).ToString(CultureInfo.InvariantCulture) + "/" + (coef ?? 0).ToString(CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// BIO coefficients of contract lines, routed under "Contrat_Vente_Contenu_BIOs", and the BIO
    /// price the server computes from them.
    /// </summary>
    public class Contrat_Vente_Contenu_BIODataStoreCloud : BaseDataStoreCloudOnlyReadList<Contrat_Vente_Contenu_BIO>
    {
        public Contrat_Vente_Contenu_BIODataStoreCloud() : base("Contrat_Vente_Contenu_BIOs")
        {
        }

        /// <summary>
        /// The coefficient row of one assortment; the route is ".../Specifique/{assortiment}".
        /// </summary>
        public async Task<Contrat_Vente_Contenu_BIO> GetSpecifiqueAsync(string assortiment)
        {
            return await GetItemOnlyIfConnected<Contrat_Vente_Contenu_BIO>(ApiItemName + "/Specifique/" + (assortiment ?? "EMPTY"));
        }

        /// <summary>
        /// The price per kilo after BIO for a client; the route is
        /// ".../ComputedValue/{client}/{prix}/{as bio}/{coef}".
        /// </summary>
        public async Task<decimal?> GetComputedValueAsync(long client, decimal prix, bool as_bio, decimal? coef)
        {
            return await GetItemOnlyIfConnected<decimal?>(ApiItemName + "/ComputedValue/" + client.ToString() + "/" + prix.ToString(CultureInfo.InvariantCulture)
                + "/" + as_bio.ToString() + "/" + (coef ?? 0).ToString(CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// The package price of a contract line from its price per kilo and package weight, routed
    /// under "Contrat_Vente_Contenu_PrixKgs".
    /// </summary>
    public class Contrat_Vente_Contenu_PrixKgsDataStoreCloud : BaseDataStoreCloudNoTable<Detail_Contrat_Vente>
    {
        public Contrat_Vente_Contenu_PrixKgsDataStoreCloud() : base("Contrat_Vente_Contenu_PrixKgs")
        {
        }

        /// <summary>
        /// The route is ".../ComputedValue/{prix kg}/{poids colis}".
        /// </summary>
        public async Task<decimal?> GetComputedValueAsync(decimal? prix_kgs, decimal? poids_colis)
        {
            return await GetItemOnlyIfConnected<decimal?>(ApiItemName + "/ComputedValue/" + (prix_kgs ?? 0).ToString(CultureInfo.InvariantCulture)
                + "/" + (poids_colis ?? 0).ToString(CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// The computable package weight of a contract line, routed under
    /// "Contrat_Vente_Contenu_PoidsColis".
    /// </summary>
    public class Contrat_Vente_Contenu_PoidsColisDataStoreCloud : BaseDataStoreCloudNoTable<Detail_Contrat_Vente>
    {
        public Contrat_Vente_Contenu_PoidsColisDataStoreCloud() : base("Contrat_Vente_Contenu_PoidsColis")
        {
        }

        /// <summary>
        /// The route is ".../ComputedValue/{poids colis}".
        /// </summary>
        public async Task<decimal?> GetComputedValueAsync(decimal? poids_colis)
        {
            return await GetItemOnlyIfConnected<decimal?>(ApiItemName + "/ComputedValue/" + (poids_colis ?? 0).ToString(CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// The final price before the bonus threshold of a contract line, from its package price and
    /// palox reduction, routed under "Contrat_Vente_Contenu_Tarif_HT_Finals".
    /// </summary>
    public class Contrat_Vente_Contenu_Tarif_HT_FinalDataStoreCloud : BaseDataStoreCloudNoTable<Detail_Contrat_Vente>
    {
        public Contrat_Vente_Contenu_Tarif_HT_FinalDataStoreCloud() : base("Contrat_Vente_Contenu_Tarif_HT_Finals")
        {
        }

        /// <summary>
        /// The route is ".../ComputedValue/{ht colis}/{reduction palox}".
        /// </summary>
        public async Task<decimal?> GetComputedValueAsync(decimal ht_colis, decimal reduction_palox)
        {
            return await GetItemOnlyIfConnected<decimal?>(ApiItemName + "/ComputedValue/" + ht_colis.ToString(CultureInfo.InvariantCulture)
                + "/" + reduction_palox.ToString(CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// FAF rows read by code, routed under "Vue_FAF_Lists".
    /// </summary>
    public class Vue_FAFDataStoreCloud : BaseDataStoreCloudOnlyReadList<Vue_FAF_List>
    {
        public Vue_FAFDataStoreCloud() : base("Vue_FAF_Lists")
        {
        }

        /// <summary>
        /// The FAF of this code (e.g. the default "FAF"); the route is ".../Code/{code}".
        /// </summary>
        public async Task<Vue_FAF_List> GetViewItemAsync(string code)
        {
            return await GetItemOnlyIfConnected<Vue_FAF_List>(ApiItemName + "/Code/" + (code ?? "EMPTY"));
        }
    }
}
