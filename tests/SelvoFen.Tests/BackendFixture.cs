using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace SelvoFen.Tests
{
    /// <summary>
    /// Starts the back end stand-in (stubs/Backend, built with the solution) on 127.0.0.1 and a
    /// free port for the tests of a collection, and stops it at the end. Tests point the client
    /// at it with ApiRest.ChangeAdress(Address) and ApiRest.ChangePort(Port).
    /// </summary>
    public sealed class BackendFixture : IDisposable
    {
        /// <summary>
        /// The name that ties the `[CollectionDefinition]` below to each test class's
        /// `[Collection]` attribute; both must use the same string for the fixture to be shared.
        /// </summary>
        public const string Collection = "Backend";

        public string Address => "127.0.0.1";
        public int Port { get; }
        public string Url => "http://" + Address + ":" + Port + "/api";

        private readonly Process process;

        public BackendFixture() : this(null)
        {
        }

        /// <summary>
        /// With seed set, the stand-in starts with that file of stubs/Backend (e.g. "seed.json").
        /// </summary>
        internal BackendFixture(string seed)
        {
            // The port is picked before launch so it can be passed on the command line and polled
            // afterwards.
            Port = FreePort();
            var info = new ProcessStartInfo(DotnetHost()) { UseShellExecute = false, WorkingDirectory = Path.GetDirectoryName(BackendDll()) };
            foreach (var arg in new[] { BackendDll(), "--port", Port.ToString(), "--Logging:LogLevel:Default=Warning" })
                info.ArgumentList.Add(arg);
            // The seed path climbs three folders from the dll: from
            // `.../stubs/Backend/bin/Debug/net10.0` it gives `.../stubs/Backend/seed.json`.
            if (seed != null)
                info.ArgumentList.Add("--seed=" + Path.Combine(Path.GetDirectoryName(BackendDll()), "..", "..", "..", seed));
            process = Process.Start(info);

            // Polling every 100 ms with a 60-second deadline; an early exit of the process also
            // ends the wait.
            var until = DateTime.Now.AddSeconds(60);
            while (!Listening())
            {
                if (process.HasExited || DateTime.Now > until)
                {
                    // Disposing here kills the started process, since a throwing constructor
                    // leaves xUnit no instance to dispose.
                    Dispose();
                    throw new InvalidOperationException("The back end stand-in did not start on port " + Port);
                }
                Thread.Sleep(100);
            }
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                process.Kill(true);
                process.WaitForExit();
            }
            process.Dispose();
        }

        /// <summary>
        /// stubs/Backend/bin/{configuration}/{framework}/Backend.dll, the configuration and framework
        /// read from this assembly's own output folder (tests/SelvoFen.Tests/bin/Debug/net10.0).
        /// </summary>
        private static string BackendDll()
        {
            // Trimming the trailing separator makes `DirectoryInfo.Name` the last folder (the
            // framework) instead of an empty string.
            var output = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            var root = output;
            // Walks up from the test output until a folder holds `stubs/Backend/Backend.csproj`;
            // reaching the file system root gives null and the throw below.
            while (root != null && !File.Exists(Path.Combine(root.FullName, "stubs", "Backend", "Backend.csproj")))
                root = root.Parent;
            if (root == null)
                throw new FileNotFoundException("stubs/Backend not found above " + output.FullName);
            var dll = Path.Combine(root.FullName, "stubs", "Backend", "bin", output.Parent.Name, output.Name, "Backend.dll");
            if (!File.Exists(dll))
                throw new FileNotFoundException("Build stubs/Backend first (dotnet build SelvoFen.sln)", dll);
            return dll;
        }

        private static string DotnetHost()
        {
            // When the test host is itself `dotnet`, the same executable is reused; otherwise
            // `DOTNET_HOST_PATH`, and failing that `dotnet` from the PATH.
            var current = Environment.ProcessPath;
            if (current != null && Path.GetFileNameWithoutExtension(current) == "dotnet")
                return current;
            return Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet";
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private bool Listening()
        {
            try
            {
                using (var client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, Port);
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// One back end for every test class marked [Collection(BackendFixture.Collection)].
    /// </summary>
    [CollectionDefinition(BackendFixture.Collection)]
    public class BackendCollection : ICollectionFixture<BackendFixture>
    {
    }
}
