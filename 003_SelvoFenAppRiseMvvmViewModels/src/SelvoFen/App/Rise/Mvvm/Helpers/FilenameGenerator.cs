namespace SelvoFen.App.Rise.Mvvm.Helpers
{
    /// <summary>
    /// Names for the temporary files a document is written to before it is opened.
    /// </summary>
    public static class FilenameGenerator
    {
        /// <summary>
        /// A random name of length characters (A to Z and 0 to 9), without extension.
        /// </summary>
        public static string GenerateRandomName(int length)
        {
            return String_Manipulation.GenerateRandomString(length);
        }
    }
}
