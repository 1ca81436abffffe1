// Stand-in for the key that hides the program's own strings, which this build does not have: it decodes nothing.
using System.Security.Cryptography;

namespace QUARITIX.Crypto
{
    /// <summary>
    /// Hides the program's own strings (the database password, the script file, the proxy
    /// passwords). This build has no key for them, so nothing is decoded and no ciphertext is
    /// made.
    /// </summary>
    public static class QUARITIXStringAndFileCrypto
    {
        /// <summary>
        /// Empty text gives empty text; any other text fails as a wrong password does.
        /// </summary>
        public static string Decrypt(string text, string pass)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            throw new CryptographicException("The text cannot be decrypted with this password.");
        }

        /// <summary>
        /// Gives empty text, which Decrypt turns back into empty text. It does not throw, because
        /// button2_Click calls it outside a try.
        /// </summary>
        public static string Encrypt(string text, string pass)
        {
            return string.Empty;
        }
    }
}
