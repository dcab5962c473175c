// Stand-in for SocketMobile.Capture: CaptureHelperDevice, one connected scanner: its
// information, its battery level ("85%") and the event that reports a new level.
using System;
using System.Threading.Tasks;

namespace SocketMobile.Capture
{
    public class CaptureHelperDevice
    {
        private readonly DeviceInfo deviceInfo;
        private readonly int batteryLevel;

        public CaptureHelperDevice(string name, int batteryLevel)
        {
            deviceInfo = new DeviceInfo(name);
            this.batteryLevel = batteryLevel;
        }

        public event EventHandler<BatteryLevelArgs> DeviceBatteryLevel;

        public DeviceInfo GetDeviceInfo()
        {
            return deviceInfo;
        }

        public Task<BatteryLevelResult> GetBatteryLevelAsync()
        {
            return Task.FromResult(new BatteryLevelResult(SktErrors.ESKT_NOERROR, batteryLevel + "%"));
        }

        public class DeviceInfo
        {
            public DeviceInfo(string name)
            {
                Name = name;
            }

            public string Name { get; }
        }

        public class BatteryLevelResult
        {
            public BatteryLevelResult(long result, string percentage)
            {
                Result = result;
                Percentage = percentage;
            }

            public long Result { get; }

            public string Percentage { get; }
        }

        public class BatteryLevelArgs : EventArgs
        {
            public BatteryLevelArgs(int currentLevel)
            {
                CurrentLevel = currentLevel;
            }

            public int CurrentLevel { get; }
        }
    }
}
