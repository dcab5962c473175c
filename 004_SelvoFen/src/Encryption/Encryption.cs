/*
 * Both methods return their argument as is, so Decrypt(Encrypt(s)) equals s, null included.
 */
namespace SelvoFen.Encryption
{
    public static class Encryption
    {
        public static string Encrypt(string toHash)
        {
            return toHash;
        }

        public static string Decrypt(string hash)
        {
            return hash;
        }
    }

}
