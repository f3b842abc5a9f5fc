using System;
using System.Security.Cryptography;
using System.Text;

namespace qualelia.Utility
{
    /// <summary>
    /// Encrypts strings with the data protection API; the result is Base64 text.
    /// </summary>
    public class DPAPI
    {
        public enum KeyType
        {
            UserKey = 1,
            LocalMachine
        }

        public static string Encrypt(KeyType keyType, string plainText)
        {
            if (plainText == null)
                return null;
            DataProtectionScope scope = keyType == KeyType.LocalMachine ? DataProtectionScope.LocalMachine : DataProtectionScope.CurrentUser;
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(plainText), null, scope);
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// The scope the text was encrypted with is stored in it, so none is given here.
        /// </summary>
        public static string Decrypt(string cipherText)
        {
            if (cipherText == null)
                return null;
            byte[] data = Convert.FromBase64String(cipherText);
            try
            {
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(data, null, DataProtectionScope.LocalMachine));
            }
            catch (CryptographicException)
            {
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(data, null, DataProtectionScope.CurrentUser));
            }
        }
    }
}
