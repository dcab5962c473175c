// Stand-in for SocketMobile.Capture: the data a scanner decoded, as bytes and as UTF-8 text.
using System.Text;

namespace SocketMobile.Capture
{
    public class CaptureDecodedData
    {
        public CaptureDecodedData(byte[] data)
        {
            Data = data ?? new byte[0];
        }

        public byte[] Data { get; }

        public string DataToUTF8String => Encoding.UTF8.GetString(Data);
    }
}
