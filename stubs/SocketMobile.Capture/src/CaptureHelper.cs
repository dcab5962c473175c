// Stand-in for SocketMobile.Capture: CaptureHelper, the client of the Capture service that
// reports scanners arriving and leaving and the data they decode. There is no Capture service
// here: opening succeeds, no device ever arrives and so no data is decoded.
using System;
using System.Threading.Tasks;

namespace SocketMobile.Capture
{
    public class CaptureHelper
    {
        public bool DoNotUseWebSocket { get; set; }

        public bool IsOpen { get; private set; }

        public event EventHandler<DecodedDataArgs> DecodedData;

        public event EventHandler<DeviceArgs> DeviceArrival;

        public event EventHandler<DeviceArgs> DeviceRemoval;

        /// <summary>
        /// Opens the client for the given application; returns an Skt error code
        /// (ESKT_NOERROR, 0, on success).
        /// </summary>
        public Task<long> OpenAsync(string appId, string developerId, string appKey)
        {
            IsOpen = true;
            return Task.FromResult(SktErrors.ESKT_NOERROR);
        }

        public class DeviceArgs : EventArgs
        {
            public DeviceArgs(CaptureHelperDevice captureDevice)
            {
                CaptureDevice = captureDevice;
            }

            public CaptureHelperDevice CaptureDevice { get; }
        }

        public class DecodedDataArgs : EventArgs
        {
            public DecodedDataArgs(CaptureHelperDevice captureDevice, CaptureDecodedData decodedData)
            {
                CaptureDevice = captureDevice;
                DecodedData = decodedData;
            }

            public CaptureHelperDevice CaptureDevice { get; }

            public CaptureDecodedData DecodedData { get; }
        }
    }
}
