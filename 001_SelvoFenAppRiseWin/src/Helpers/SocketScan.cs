/*
 * Bridges a Socket Mobile CaptureHelper for scanners to application callbacks. CreateInstance
 * builds one shared helper and subscribes to its events. Start opens the helper and does nothing
 * unless CreateInstance ran first. Device arrival, removal, battery changes and decoded data are
 * forwarded to the public static delegates, each invoked only when set.
 */
using SocketMobile.Capture;
using System;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Win.Helpers
{
    public static class SocketScan
    {
        public static CaptureHelper capture { get; private set; }

        /// <summary>
        /// Action to execute when device is removed
        /// </summary>
        public static Action DeviceRemoved;

        /// <summary>
        /// Action to execute when a device is arrived (name, battery percentage)
        /// </summary>
        public static Action<string, int?> DeviceArrived;

        /// <summary>
        /// Action to execute when device battery level changed
        /// </summary>
        public static Action<int> BatteryChanged;

        /// <summary>
        /// Action to execute when data are decoded (buffer to execute after event if needed)
        /// </summary>
        public static Func<string, Task> DataSent;


        public static async Task CreateInstance()
        {
            // Later calls reuse the first helper, so the handlers are attached only once.
            if (capture == null)
            {
                capture = new CaptureHelper();

                capture.DoNotUseWebSocket = true;


                capture.DecodedData += CaptureDecodedData;
                capture.DeviceArrival += CaptureDeviceArrival;
                capture.DeviceRemoval += CaptureDeviceRemoval;
            }
        }

        public static async Task Start()
        {
            if (capture != null)
            {
                SktErrors.SKTSUCCESS(await capture.OpenAsync(appId: "windows:YOUR_APP_ID",
                            developerId: "YOUR_DEVELOPER_ID",
                            appKey: "YOUR_APP_KEY"));
            }
        }

        private static void CaptureDeviceRemoval(object sender, CaptureHelper.DeviceArgs e)
        {
            if (DeviceRemoved != null)
            {
                DeviceRemoved();
            }
        }


        private static void CaptureDeviceArrival(object sender, CaptureHelper.DeviceArgs e)
        {
            // The battery query blocks this handler until it completes. For example, "85%" becomes
            // 85, while any failure leaves null so the device is still reported.
            if (DeviceArrived != null)
            {
                int? batteryLevel = null;

                try
                {
                    Task.Run(async () =>
                    {
                        CaptureHelperDevice.BatteryLevelResult levelResult = await e.CaptureDevice.GetBatteryLevelAsync();

                        batteryLevel = Convert.ToInt32(levelResult.Percentage.Replace("%", string.Empty));

                    }).Wait();
                }
                catch (Exception)
                {
                }


                DeviceArrived(e.CaptureDevice.GetDeviceInfo().Name, batteryLevel);
            }

            // Attached for every arriving device, even when DeviceArrived is unset, so
            // BatteryChanged still receives later battery levels.
            e.CaptureDevice.DeviceBatteryLevel += (s, evt) =>
            {
                if (BatteryChanged != null)
                {
                    BatteryChanged(evt.CurrentLevel);
                }
            };
        }

        /// <summary>
        /// The decoded data is passed on as UTF-8 text, and the callback is awaited before the
        /// handler ends.
        /// </summary>
        private static async void CaptureDecodedData(object sender, CaptureHelper.DecodedDataArgs e)
        {
            if (DataSent != null)
            {
                await DataSent(e.DecodedData.DataToUTF8String);
            }
        }
    }
}
