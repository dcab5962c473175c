using SelvoFen.App.DataStores;
using SelvoFen.Entities_Lists_Light;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Services
{
    /// <summary>
    /// Engines reached through DataAccessService.Current.Engine; the stock engine is a thin client
    /// of the back end's stock route (the balances are computed by the server).
    /// </summary>
    public class Engines
    {
        public Service_Stock Service_Stock { get; } = new Service_Stock();
    }

    public class Service_Stock
    {
        public Stock_Engine Engine { get; } = new Stock_Engine();
    }

    public class Stock_Engine
    {
        public Stock_Loader Loader { get; } = new Stock_Loader();
    }

    public class Stock_Loader
    {
        private const string ApiItemName = "Stocks";

        /// <summary>GET Stocks/FlowsByDimension/{service}/{depot}/{client}: the pallet flows of the query, by time dimension.</summary>
        public async Task<Stock_Flows> LoadFlowsByDimension(string service, Stock_Query query)
        {
            var flows = await BaseDataStoreCloud.GetListOnlyIfConnected<Stock_Flow>($"{ApiItemName}/FlowsByDimension/{service}/{query.Depot ?? 0}/{query.Client ?? 0}", this);
            return new Stock_Flows(flows?.ToList() ?? new List<Stock_Flow>());
        }
    }

    /// <summary>Depot and client a stock load is asked for.</summary>
    public class Stock_Query
    {
        public Stock_Query(long? depot, long? client)
        {
            Depot = depot;
            Client = client;
        }

        public long? Depot { get; }
        public long? Client { get; }
    }

    public class Stock_Flow
    {
        public long Palette { get; set; }
        public Dimension.DimensionTimeEnum Dimension { get; set; }
        public double Solde { get; set; }
    }

    public class Stock_Flows
    {
        private readonly List<Stock_Flow> flows;

        public Stock_Flows(List<Stock_Flow> flows)
        {
            this.flows = flows;
        }

        /// <summary>Balance of one pallet over one time dimension of the query.</summary>
        public double GetSolde(Stock_Query query, Vue_Palette_List_Light palette, Dimension.DimensionTimeEnum dimension)
        {
            return flows.Where(f => f.Palette == palette.Identifiant && f.Dimension == dimension).Sum(f => f.Solde);
        }
    }

    public static class Dimension
    {
        public enum DimensionTimeEnum
        {
            /// <summary>Before the current day.</summary>
            T_lt_1
        }
    }

    /// <summary>Result of a preparation reload.</summary>
    public class DataRequestResult
    {
    }

    /// <summary>Key of a pallet cache: a depot (or none) and the clients it was loaded for.</summary>
    public class Request_Info
    {
        public Request_Info(long? depot, List<long> clients)
        {
            Depot = depot;
            Clients = clients;
        }

        public long? Depot { get; }
        public List<long> Clients { get; }
    }
}
