namespace SelvoFen.App.Shared.Constants
{
    /// <summary>
    /// Version of the client, compared by GlobalVersionCheckerService with the one the server
    /// sends in the VERSION_NAME header of its answers, at most once every DELAI_IN_SECONDS.
    /// </summary>
    public static class GlobalVersion
    {
        public const string VERSION = "2.0.0";

        public const string VERSION_NAME = "X-SelvoFen-Version";

        public const int DELAI_IN_SECONDS = 300;
    }
}
