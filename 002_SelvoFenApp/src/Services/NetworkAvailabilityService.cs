/*
 * Tracks whether the machine has a usable network link and offers a message for the disconnected
 * case. The state is computed once at construction and recomputed each time the system raises
 * NetworkAvailabilityChanged. IsNetworkAvailable counts the link as up only if some interface
 * besides loopback is operational.
 */
using System;
using System.Net.NetworkInformation;

namespace SelvoFen.App.Services
{
    public class NetworkAvailabilityService
    {
        static readonly Lazy<NetworkAvailabilityService> Instance = new Lazy<NetworkAvailabilityService>(
            () => new NetworkAvailabilityService(), System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);

        public static NetworkAvailabilityService Current { get { return Instance.Value; } }

        public NetworkAvailabilityService()
        {
            // The initial value is captured at construction; from then on, only the change event
            // updates it.
            this.IsConnected = this.IsNetworkAvailable();
            NetworkChange.NetworkAvailabilityChanged += new NetworkAvailabilityChangedEventHandler(this.NetworkChange_NetworkAvailabilityChanged);
        }

        /// <summary>
        /// The event's own IsAvailable flag is not used; the same interface scan as at startup
        /// decides the value. The handler can run on a system thread, not the UI thread.
        /// </summary>
        private void NetworkChange_NetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            this.IsConnected = this.IsNetworkAvailable();
        }

        public bool IsConnected { get; private set; }

        /// <summary>
        /// This shows the same French "not connected" information box as WhatToDoIfNotConnected.
        /// </summary>
        public void WhatToDoIfNotConnectedTabletteMode()
        {
            MessageBoxService.Current.ShowMessageBoxInformation("Vous n'êtes pas connecté au réseau");
        }

        public void WhatToDoIfNotConnected()
        {
            MessageBoxService.Current.ShowMessageBoxInformation("Vous n'êtes pas connecté au réseau");
        }

        /// <summary>
        /// The system-wide check must pass first; then the first interface that is Up and not
        /// loopback makes the result true. For example, with loopback Up and Ethernet Down the
        /// result is false; adding a Wi-Fi interface that is Up makes it true.
        /// </summary>
        private bool IsNetworkAvailable()
        {
            bool flag = false;
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                NetworkInterface[] allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
                int i = 0;
                while (i < allNetworkInterfaces.Length)
                {
                    if (allNetworkInterfaces[i].OperationalStatus != OperationalStatus.Up || allNetworkInterfaces[i].NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    {
                        i++;
                    }
                    else
                    {
                        flag = true;
                        break;
                    }
                }
            }
            return flag;
        }
    }
}
