/*
 * Keeps a login and, in PasswordHash, the result of Encryption.Encrypt on the value given, not
 * that value itself.
 */
using SelvoFen.Encryption;

namespace SelvoFen.InternalEntities
{
    public class SignInUser
    {
        public string Login { get; set; }
        public string PasswordHash { get; set; }

        public SignInUser(string login, string passwordHash)
        {
            Login = login;
            PasswordHash = Encryption.Encryption.Encrypt(passwordHash);
        }
    }
}
