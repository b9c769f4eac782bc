using System;
using System.Security.Cryptography;
using System.Text;

namespace DataExporter
{
    /// <summary>
    /// Encrypts the database user and password that the program keeps in its user settings. The
    /// key is the Windows user's (data protection API), so only the same user on the same machine
    /// can read them back.
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// The text encrypted, as Base64.
        /// </summary>
        public static string Encrypt(string clearText)
        {
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(clearText), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// The text Encrypt made, decrypted. Text that Encrypt did not make throws
        /// (FormatException or CryptographicException).
        /// </summary>
        public static string Decrypt(string encryptedText)
        {
            byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(encryptedText), null, DataProtectionScope.CurrentUser);
            return Encoding.UTF8.GetString(data);
        }
    }
}
