/*
 * Builds the backend base URL from a fixed protocol, a host and a port that can be changed at run
 * time, plus the "/api" suffix. Predefined hosts and ports exist for production, remote
 * production, preproduction and test, and the defaults point at production.
 */
namespace SelvoFen.App.Constants
{
    public static class ApiRest
    {
        private static string Protocol = "http://";

        public static readonly string ADDRESS_PRODUCTION = "v2.api.internal.example";
        public static readonly string ADDRESS_PRODUCTION_DISTANCE = "remote.company.example";
        public static readonly string ADDRESS_PREPRODUCTION = "preprod.internal.example";
        public static readonly string ADDRESS_TEST = "localhost";

        private static string Address = ADDRESS_PRODUCTION;

        public static readonly string PORT_PRODUCTION = "80";
        public static readonly string PORT_PRODUCTION_DISTANCE = "80";
        public static readonly string PORT_PREPRODUCTION = "80";
        public static readonly string PORT_TEST = "37337";

        private static string Port = PORT_PRODUCTION;

        private static string ApiSuffix = "/api";

        public static string BackendUrl => Protocol + Address + ":" + Port + ApiSuffix;

        /// <summary>
        /// The address must be a bare host, because the protocol, the colon and the port are added
        /// around it in BackendUrl.
        /// </summary>
        public static void ChangeAdress(string address)
        {
            Address = address;
        }

        public static string GetAdress()
        {
            return Address;
        }

        /// <summary>
        /// Converts the number to text and stores it through the string overload.
        /// </summary>
        public static void ChangePort(int port)
        {
            ChangePort(port.ToString());
        }

        public static void ChangePort(string port)
        {
            Port = port;
        }

        public static string GetPort()
        {
            return Port.ToString();
        }
    }
}
