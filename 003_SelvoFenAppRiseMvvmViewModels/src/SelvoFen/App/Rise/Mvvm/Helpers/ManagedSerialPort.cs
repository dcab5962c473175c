/*
 * Wraps a SerialPort, by default at 9600 baud with DTR and RTS enabled. It forwards trimmed
 * received text through DataReceived and reports exceptions through PortError. Start builds a
 * fresh SerialPort each time and launches a monitor task. The monitor checks the port every five
 * seconds and raises PortDisconnected once before exiting. After that only a new Start resumes
 * monitoring. Stop cancels the monitor and closes the port.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.Helpers
{
public class ManagedSerialPort
{
    private SerialPort _port;
    private CancellationTokenSource _cts;
    private Task _monitorTask;

    public string PortName { get; }
    public int BaudRate { get; }
    /// <summary>
    /// False before the first Start, after Stop, and after a failed Open.
    /// </summary>
    public bool IsConnected => _port != null && _port.IsOpen;

    public ManagedSerialPort(string portName, int baudRate = 9600)
    {
        PortName = portName;
        BaudRate = baudRate;
    }
    /// <summary>
    /// The monitor only checks the port while this is true. Stop clears it first, so a deliberate
    /// close inside the monitor's delay window does not raise PortDisconnected.
    /// </summary>
    private bool started = false;
    public void Start()
    {
        if (_port != null && _port.IsOpen)
            return;

        // Each Start gets its own token, so Stop cancels only the most recent monitor.
        _cts = new CancellationTokenSource();

        try
        {
            _port = new SerialPort(PortName, BaudRate)
            {
                DtrEnable = true,
                RtsEnable = true,
                NewLine = "\r\n"
            };

            _port.DataReceived += OnDataReceived;
            _port.ErrorReceived += OnErrorReceived;

            _port.Open();
            started = true;

            Console.WriteLine($"[INFO] Port {PortName} ouvert.");

            _monitorTask = Task.Run(() => MonitorPort(_cts.Token));
        }
        catch (Exception ex)
        {
            // Open failures are reported here, not thrown; _port stays set but closed, so a later
            // Start tries again.
            PortError?.Invoke(ex);
        }
    }

    public void Stop()
    {
        try
        {
            started = false;
            _cts?.Cancel();
            _port?.Close();
            Console.WriteLine($"[INFO] Port {PortName} fermé.");
        }
        catch (Exception ex)
        {
            PortError?.Invoke(ex);
        }
    }

    public event Action<string> DataReceived;
    public event Action PortDisconnected;
    public event Action<Exception> PortError;

    private void OnDataReceived(object sender, SerialDataReceivedEventArgs e)
    {
        try
        {
            var sp = (SerialPort)sender;
            if (sender is not null)
            {
                string data = sp.ReadExisting().Trim();
                // A chunk that is only whitespace, such as a bare "\r\n", is dropped after Trim.
                if (!string.IsNullOrWhiteSpace(data))
                {
                    DataReceived?.Invoke(data);
                }
            }
        }
        catch (Exception ex)
        {
            PortError?.Invoke(ex);
        }
    }

    private void OnErrorReceived(object sender, SerialErrorReceivedEventArgs e)
    {
        Console.WriteLine($"[WARN] Erreur série sur {PortName} : {e.EventType}");
    }

    private async Task MonitorPort(CancellationToken token)
    {
        while (!token.IsCancellationRequested)
        {
            // Cancellation is only checked between delays, so a loss is noticed up to five seconds
            // late.
            await Task.Delay(5000);

            if (started)
            {


                if (_port == null || !_port.IsOpen)
                {
                    Console.WriteLine($"[WARN] Port {PortName} déconnecté.");
                    PortDisconnected?.Invoke();
                    // The loop exits after raising the event once; the handler must call Start
                    // again to get a new monitor.
                    break;
                }

                // check supplémentaire : la liaison répond-elle encore
                try
                {
                    // lit le buffer (une exception → liaison perdue)
                    var _ = _port.BytesToRead;
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"[WARN] Port {PortName} a perdu la liaison : {ex.Message}");
                    PortDisconnected?.Invoke();
                    break;
                }
            }
        }
    }
}
}
