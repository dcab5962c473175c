/*
 * Finds serial ports through WMI, opens the matching ones and forwards the text they receive to
 * the static DataSent callback, with status text going to DeviceArrived. Initialize first closes
 * every port opened by an earlier run. It then queries Win32_PnPEntity for devices whose name
 * contains "(COM" and keeps those matching one of three name fragments. Each kept port is wrapped
 * in a ManagedSerialPort, wired to events and started. On disconnection, a background loop retries
 * the port until it reconnects or Shutdown removes it from the shared activePorts list.
 */
using System.IO.Ports;
using System.Management;
using System.Linq;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace SelvoFen.App.Rise.Mvvm.Helpers
{
    /// <summary>
    /// One WMI match: the bare port name such as "COM5", the full device name, and the PnP device
    /// id.
    /// </summary>
    public class ComScanPortDetected
    {
        public string port;
        public string name;
        public string deviceId;
    }
    public  static class ComScan
    {
        /// <summary>
        /// Ports opened by the last Initialize; Shutdown empties it, and that also ends any
        /// reconnect loop, which checks membership in this list.
        /// </summary>
        private static readonly List<ManagedSerialPort> activePorts = new();
        public async static Task Initialize()
        {
           

            List<ComScanPortDetected> candidatePorts = new();

            // Read before Shutdown clears the list, so the one-second pause only happens when
            // ports were actually open.
            bool needReset = activePorts.Any();
            Shutdown();
            if (needReset)
            {
                DeviceArrived?.Invoke("Réinitialisation patienter...");
                await Task.Delay(1000);
            }
            using (var searcher = new ManagementObjectSearcher(@"SELECT * FROM Win32_PnPEntity WHERE Name LIKE '%(COM%'"))
            {
                foreach (ManagementObject obj in searcher.Get())
                {
                    string name = obj["Name"]?.ToString();
                    string description = obj["Description"]?.ToString();
                    string deviceId = obj["DeviceID"]?.ToString();

                    Console.WriteLine($"Nom : {name}");
                    Console.WriteLine($"Description : {description}");
                    Console.WriteLine($"ID matériel : {deviceId}");
                    Console.WriteLine(new string('-', 40));

                    if (name.Contains("Bluetooth")
                        || name.Contains("Standard Serial")
                        || name.Contains("8675i")
                        )
                    {
                        // Example: "Standard Serial over Bluetooth link (COM5)" gives the index of
                        // "(COM"; Substring(start + 1) yields "COM5)" and TrimEnd removes the ")"
                        // to leave "COM5".
                        int start = name.LastIndexOf("(COM");
                        if (start >= 0 && name.Contains(")"))
                        {
                            string portName = name.Substring(start + 1).TrimEnd(')');
                            candidatePorts.Add(new() { port = portName,name = name,deviceId = deviceId });
                        }
                    }
                }
            }

            

            foreach (var portName in candidatePorts)
            {
                try
                {
                    var managedPort = new ManagedSerialPort(portName.port);

                    // Every received chunk re-sends the status message before the data is handed
                    // to DataSent.
                    managedPort.DataReceived += async (data) =>
                    {
                        DeviceArrived?.Invoke("HoneyWell sur " + portName.port);
                        if (DataSent is not null)
                            await DataSent(data);
                    };

                    managedPort.PortDisconnected += () =>
                    {
                        DeviceArrived?.Invoke("HoneyWell sur " + portName.port + " - Port perdu. Tentative de reconnexion dans 5s...");

                        // Retries run in the background every 5 seconds until Start opens the port
                        // again; the loop ends once the port is no longer in the active list.
                        _ = Task.Run(async () =>
                        {
                            while (!managedPort.IsConnected && activePorts.Contains(managedPort))
                            {
                                try
                                {
                                    managedPort.Start(); // essaie de choper le COM
                                    // Shutdown may have run while Start was opening the port, so a
                                    // port just reopened but no longer listed is closed again.
                                    if (!activePorts.Contains(managedPort))
                                    {
                                        managedPort.Stop();
                                        break;
                                    }
                                    if (managedPort.IsConnected)
                                        break;
                                }
                                catch
                                {
                                    // pas grave, on retente
                                }

                                await Task.Delay(5000);
                            }
                        });
                    };

                    managedPort.PortError += (ex) =>
                    {
                        Console.WriteLine($"[ERREUR] {ex.Message}");
                    };

                    // ⚡ Démarrer le port
                    managedPort.Start();

                    Console.WriteLine($"[INFO] Connecté à {portName.port}");

                    // on peut stocker la liste des ports ouverts
                    activePorts.Add(managedPort);
                }
                catch (Exception ex)
                {
                    // Reached when the constructor, the event wiring or the list add throws.
                    Console.WriteLine($"[ERREUR] Impossible d'ouvrir {portName?.port} : {ex.Message}");
                }
            }

            if (!activePorts.Any())
            {
                Console.WriteLine("[INFO] Aucun port COM correspondant à une douchette Bluetooth trouvé.");
            }
            else
            {
                DeviceArrived?.Invoke("Réalisez un premier scan pour activer la connexion...");                
            }
        }

        /// <summary>
        /// Set by the caller; receives each trimmed, non-blank text chunk from any open port.
        /// </summary>
        public static Func<string,Task> DataSent;
        /// <summary>
        /// Set by the caller; receives status text such as the reset and reconnect messages.
        /// </summary>
        public static Action<string> DeviceArrived;

        /// <summary>
        /// Errors from Stop are swallowed so one failing port does not keep the others open.
        /// </summary>
        public static void Shutdown()
        {
            foreach (var managedPort in activePorts)
            {
                try { managedPort.Stop(); } catch { }
            }
            activePorts.Clear();
        }
    }
}
