// Stand-in for SocketMobile.Capture: the success code the stand-in returns and the test for
// success (a code below zero is an error).
namespace SocketMobile.Capture
{
    public static class SktErrors
    {
        public const long ESKT_NOERROR = 0;

        public static bool SKTSUCCESS(long result)
        {
            return result >= 0;
        }
    }
}
