using System;
using System.Net.NetworkInformation;

namespace SelvoFen.App.Services
{
    /// <summary>
    /// Whether the company's file server (NAS) can be reached: it is on the local network, so
    /// it is reachable while a network is available.
    /// </summary>
    public class NasAvailability
    {
        static readonly Lazy<NasAvailability> Instance = new Lazy<NasAvailability>(
            () => new NasAvailability(), System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);

        public static NasAvailability Current { get { return Instance.Value; } }

        public bool IsConnected
        {
            get { return NetworkInterface.GetIsNetworkAvailable(); }
        }
    }
}
