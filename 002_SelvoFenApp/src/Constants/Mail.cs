/*
 * Holds static SMTP settings: server host, port, account user, password and an SSL flag.
 */
namespace SelvoFen.App.Constants
{
    public static class Mail
    {
        public static string SERVER = "ssl0.ovh.net";
        public static int PORT = 587;
        public static string USER = "it@company.example";
        public static string PWD = "<password>";
        public static bool USESSL = false;
    }
}
